using UnityEngine;

/// <summary>
/// 家园商店
/// </summary>
public class HomeShopWinController : UI.Controller.ControllerMoveBase
{
    // 家园商店界面
    private HomeShopWinMono monoComponent;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="uiName">ui名</param>
    public HomeShopWinController(string uiName)
        : base()
    {
        this.sName = uiName;
        this.ELevel = UI.Controller.UILevel.NORMAL;
        this.prefabsPath = new string[] { "UI/Home/HomeShopWin.prefab" };
    }

    /// <summary>
    /// 更新窗口
    /// </summary>
    void OnUpdateWin()
    {
        if (this.monoComponent != null)
        {
            this.monoComponent.UpdateWin();
        }
    }

    /// <summary>
    /// 创建窗口回调
    /// </summary>
    protected override void UICreateCallback()
    {
        // The mono exists only between create and destroy; OnUpdateWin checks for null to skip
        // other times.
        this.monoComponent = this.winObject.AddComponent<HomeShopWinMono>();
    }

    /// <summary>
    /// 销毁窗口回调
    /// </summary>
    protected override void UIDestroyCallback()
    {
        if (this.monoComponent != null)
        {
            this.monoComponent.DestoryCallBack();
            // Dropped after its own destroy callback so updates do nothing once the window is
            // gone.
            this.monoComponent = null;
        }
    }

    void OnDestroy()
    { }

    /// <summary>
    /// 返回
    /// </summary>
    public void GoBack()
    {
        UI.Controller.UIManager.DestroyWin(this.sName);
    }
}

/// <summary>
/// 家园商铺项数据
/// </summary>
public class HomeShopItem
{
    /// <summary>
    /// 玩家家园物品ID
    /// </summary>
    public int itemUUID;

    /// <summary>
    /// 家园物品ID
    /// </summary>
    public int itemID;

    /// <summary>
    /// 是否已拥有
    /// </summary>
    public bool has = false;

    /// <summary>
    /// 家园物品配置
    /// </summary>
    public HomeDateConfigItem config = null;

}
