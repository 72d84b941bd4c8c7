using UnityEngine;
using MyExtensionMethod;

/// <summary>
/// The seven-day login window: a cell per day with its reward and claimed mark, and the button that
/// claims today's reward through the controller.
/// </summary>
public class ActivitySevenMono : BaseMono
{
	private ActivitySevenController _ctrl;

	private GameObject _getBtn;

	protected override void ReplaceAwake ()
	{
		_ctrl = UI.Controller.UIManager.GetControler<ActivitySevenController>();

		_getBtn = FindGameObject ("Container/get_btn");

		UIEventListener.Get (_getBtn).onClick = OnClickGet;

		UIEventListener.Get (FindGameObject ("Container/bg/close")).onClick = _ctrl.ToBack;

		UpdateWin ();
	}

	public void UpdateWin ()
	{
		for (int i = 0; i < GameDataMgr.ACTIVITY_DATA.SevenList.Count; i++)
		{
			ActivitySevenTimeData day = GameDataMgr.ACTIVITY_DATA.SevenList[i];

			Transform cell = FindTransform ("Container/days/day_" + (i + 1));

			cell.Find<UISprite> ("icon").spriteName = GameText.GetStr ("common_res_icon_" + day.Id);

			cell.Find<UILabel> ("num").text = "x" + day.num;

			cell.Find<GameObject> ("get").SetActive (day.IsGet ());
		}

		_getBtn.SetActive (!GameDataMgr.ACTIVITY_DATA.TodayGet);
	}

	void OnClickGet (GameObject go)
	{
		_ctrl.GetActivityReward ();
	}
}
