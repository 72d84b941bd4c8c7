/*
 * Wires the home decoration menu's search box and type filter. On awake it finds the controller,
 * gives it the Container object as MoveContainer, and registers click handlers on the search
 * button, the filter button and four type buttons, btn_0 to btn_3. The filter button and each type
 * button toggle the filter layer, and a type button also copies its label text into the filter
 * label. The search button only resets the input text, and UpdateWin and DestoryCallBack do
 * nothing.
 */
using UnityEngine;
using Utils;

/// <summary>
/// 家园装饰界面——功能菜单界面
/// </summary>
public class HomeItemWinMono : BaseMono
{
    const string _container = "Container";

    // 控制器
    HomeItemWinController _controller;
    // 搜索按钮
    GameObject _searchBtn;

    // 筛选按钮
    GameObject _selectBtn;

    // 筛选层
    GameObject _selectLayer;

    // 筛选标签
    UILabel _selectLabel;

    // 搜索输入
    UIInput _searchInput;

    // 点击筛选按钮，是否的已经显示筛选层
    bool _isShowSelectLayer;

    protected override void ReplaceAwake()
    {
        findObject();
        UpdateWin();
    }

    private void findObject()
    {
        _controller = UI.Controller.UIManager.GetControler("HomeItemWin") as HomeItemWinController;
        _controller.MoveContainer = FindGameObject(_container);
        _searchBtn = FindGameObject("Container/search");
        _selectBtn = FindGameObject("Container/select");
        _selectLayer = FindGameObject("Container/select/layer");
        _selectLabel = _selectBtn.transform.Find("Label").GetComponent<UILabel>();
        _searchInput = FindComponent<UIInput>("Container/input_bg");

        // 依次获取中筛选层的按钮的所有实例
        for(int i = 0 ; i < 4;i++){
            GameObject __btn = FindGameObject("Container/select/layer/Container/btn_" + i);
            UIEventListener.Get(__btn).onClick = OnClickTypeCall;
        }

        // 注册按钮的回调事件
        UIEventListener.Get(_selectBtn).onClick = OnClickSelectCall;
        UIEventListener.Get(_searchBtn).onClick = OnSearchBtnCall;
    }

    /// <summary>
    /// 点击搜索
    /// </summary>
    /// <param name="sender"></param>
    public void OnSearchBtnCall(GameObject sender)
    {
        _searchInput.value = GameText.GetStr("home_shop_input_defalut");
    }

    /// <summary>
    /// 点击类型
    /// </summary>
    /// <param name="sender"></param>
    public void OnClickTypeCall(GameObject sender)
    {
        var __tr = sender.transform;
        var __lab = __tr.Find("Label").GetComponent<UILabel>();
        _selectLabel.text = __lab.text;
        ShowSelectLayer();
    }

    /// <summary>
    /// 点击筛选    
    /// </summary>
    /// <param name="sender"></param>
    public void OnClickSelectCall(GameObject sender)
    {
        ShowSelectLayer();
        
    }

    /// <summary>
    /// 显示筛选层
    /// </summary>
    private void ShowSelectLayer(){
        // The flag starts false, so the first call shows the layer and the next one hides it; the
        // flag is never read back from the layer's actual state.
        _isShowSelectLayer = !_isShowSelectLayer;
        _selectLayer.SetActive(_isShowSelectLayer);
    }

    public void UpdateWin()
    {
        
    }

    public void DestoryCallBack()
    { }
}
