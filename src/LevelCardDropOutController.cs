/*
 * Controller for the chest drop window. Callers set ChestLv on the registered controller and then
 * create the window, whose mono reads ChestLv to choose which rows to list.
 */
using UnityEngine;

using UI.Controller;


public class LevelCardDropOutController : ControllerBase
{
    LevelCardDropOutMono _mono;
    /// <summary>
    /// Chest level the drop window lists. It is set before CreateWin so the mono sees it when it
    /// builds the list.
    /// </summary>
    public int ChestLv;

    public LevelCardDropOutController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.HIGHT;
        prefabsPath = new[] { PrefabLoadStr.WPath + "LevelCard/LevelCardDropOutWin.prefab" };
    }
    protected override void UICreateCallback()
    {
        _mono = winObject.AddComponent<LevelCardDropOutMono>();
    }
    protected override void UIDestroyCallback()
    {

    }

    public void ToBack( GameObject go )
    {
        UIManager.DestroyWin( sName );
    }

    public static void OpenByBoxKey(string key)
    {
        // Looks up the chest copy row by key and uses its chest_lvl. If the key is unknown or no
        // controller is registered, no window opens.
        ChestCopyConfigItem item = ConfigDataMgr.getInstance().ChestCopyCfg.GetDataByKey(key);
        if( item != null )
        {
            LevelCardDropOutController ctrl = UIManager.GetControler<LevelCardDropOutController>();
            if( ctrl != null )
            {
                ctrl.ChestLv = item.chest_lvl;
                UIManager.CreateWin(UIWinNames.LevelCardDropOutWin);
            }
        }
    }

    /// <summary>
    /// 打开掉落界面
    /// </summary>
    /// <param name="key">宝箱ID</param>
    public static void OpenByBoxKey(int key)
    {
        // Converts the id to text and defers to the string overload.
        OpenByBoxKey(key.ToString());
    }

    public static void OpenByChestLv( int chest_lv )
    {
        LevelCardDropOutController ctrl = UIManager.GetControler<LevelCardDropOutController>();
        if( ctrl != null )
        {
            ctrl.ChestLv = chest_lv;
            UIManager.CreateWin(UIWinNames.LevelCardDropOutWin);
        }
    }
}
