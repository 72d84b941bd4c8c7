/*
 * Shows the login server list and stores the chosen server. On awake it copies every entry of the
 * login data's server dictionary into a list and gives each entry its key as index; UpdateList
 * then makes one grid cell per entry. OnShowItem, set as the grid manager's onShowItem callback,
 * tags each cell with its position so that a click can find its entry. Clicking a cell copies the
 * server's name, state sprite, id and addresses into the login data and BaseConfig, then closes
 * the window.
 */
using UnityEngine;
using Utils;
using System.Collections.Generic;

public class SelectServerWinMono : BaseMono {
	private const string _container = "Container";
	private SelectServerWinController _controller;
	private GameObject _listContainer;
	private GameObject _scrollView;
	private UIGridCellMgr _cellMgr;

	List<SeverDetail> _serverList = new List<SeverDetail>();
	/// <summary>
	/// Indexed by a server's state: 0 shows no tag sprite, while 1 and 2 pick the two login tags,
	/// so state must be 0, 1 or 2.
	/// </summary>
	string[] _tagSpriteName = new string[] { string.Empty , "login_tag_1" , "login_tag_2" };

	protected override void ReplaceAwake() {
		this.findObject ();
		UpdateWin ();
	}

	private void findObject() {
		_controller = (SelectServerWinController)UI.Controller.UIManager.GetControler ("SelectServerWin");
		this._listContainer = FindGameObject ("Container/scrollview/Container");
		this._scrollView = FindGameObject ("Container/scrollview");
		_cellMgr = FindComponent<UIGridCellMgr> ("Container/scrollview/Container");
		_cellMgr.onShowItem = OnShowItem;
		_controller.SetScrollViewRenderQueue (_scrollView);

		UIEventListener.Get(FindGameObject("Container/BtnClose")).onClick = OnClickBack;

		_serverList.Clear ();
		Dictionary<string,SeverDetail> dic = GameDataMgr.LOGIN_DATA.GetServerData ();
		foreach (KeyValuePair<string,SeverDetail> item in dic) {
			string index = item.Key;
			SeverDetail u = item.Value;
			// The dictionary key becomes the entry's index, which is later written to
			// LOGIN_DATA.serverId; list order follows the dictionary's enumeration order.
			u.index = index;
			_serverList.Add (u);
		}

	}

	public void UpdateWin() {
		this.UpdateList ();
	}

	public void DestoryCallBack() {
		this._serverList.Clear ();
		this._serverList = null;
	}

	public void OnClickBack(GameObject sender) {
		_controller.GoBack ();
	}

	public void OnShowItem(GameObject itemBox, int nIndex, GameObject item) {
		ComponentData.Get(item).Tag = nIndex;
		UIEventListener.Get (item).onClick = OnClickCell;
		updateCell (item, nIndex);
	}

	/// <summary>显示所有服务器</summary>
	public void UpdateList() {
		int width = 200;
		int height = 175;

		_cellMgr.ClearCells ();

		for (int i = 0, imax = _serverList.Count; i <imax; i++) {
			// Cells are only created here, each with a fixed size of 200 by 175; their text and
			// sprite are set later in OnShowItem.
			UIWidget tex = _cellMgr.NewCellsBox (_listContainer, width, height);
		}

		//---! 重置滚动框
		_cellMgr.Grid.Reposition ();
		_scrollView.GetComponent<UIScrollView> ().ResetPosition ();
		_cellMgr.UpdateCells ();
	}

	/// <summary>显示对应的服务器数据</summary>
	private void updateCell(GameObject go, int index) {
		// An index past the list's end leaves that cell as it is.
		if (_serverList.Count <= index) {
			return;
		}

		SeverDetail data = _serverList[index];

		//---获得服描述
		UILabel des = go.transform.Find ("ServerName").GetComponent<UILabel>();
		UISprite icon = go.transform.Find("SererSatteTag").GetComponent<UISprite>();
		icon.spriteName = _tagSpriteName[data.state];
		des.text = data.serverName;
	}

	private void OnClickCell(GameObject sender) {
		if (sender == null) {
			return;
		}

		int index = ComponentData.Get(sender).Tag;
		if (_serverList.Count <= index) {
			return;
		}

		SeverDetail data = _serverList[index];
		GameDataMgr.LOGIN_DATA.serverName = data.serverName;
		GameDataMgr.LOGIN_DATA.serverState = _tagSpriteName[data.state];
		Debug.Log("----------------选择的服务器名称" + data.serverName);
		GameDataMgr.LOGIN_DATA.serverId = data.index;
		// Chained assignments store ip, port and httpPort in the login data and in BaseConfig
		// alike.
		BaseConfig.IP = GameDataMgr.LOGIN_DATA.serverIp = data.ip;
		BaseConfig.port = GameDataMgr.LOGIN_DATA.serverPort = data.port;
		BaseConfig.HttpPort = GameDataMgr.LOGIN_DATA.serverHttpPort = data.httpPort;
		EngineManager.GetInstance().HasServerId = true;
		this.OnClickBack (null);
	}
}
