/*
 * Declares per-skill data classes in SkillConfig and the controller for the popup that
 * SkillDeleTimeMono drives. Each skill class has static title and explain texts plus instance
 * fields for unlock level and time values. The controller carries diamondCount and index.
 * SkillDeleTimeMono reads these to show the price and to build its request.
 */
using UnityEngine;
using UI.Controller;

namespace SkillConfig
{
    public class skill1Data
    {
        /// <summary>
        /// Static, so every instance shares the same display text.
        /// </summary>
        public static string title = "狂点加速";
        public static string explain = "狂点点击按钮，点击越快，咬的越快";

        public int openLv = 0;
        public int percent = 100;
        public float time1 = 6; 
        public float time = 9;
    }

    public class skill2Data
    {
        public static string title = "增益三选一";
        public static string explain = "从闪避提升、攻击吸血、攻击提升三个增益中选择一个";

        public int openLv = 0;
        public float time = 20;
    }

    public class skill3Data
    {
        public static string title = "点金攻击";
        public static string explain = "发财啦！每次攻击会掉落双倍物品，且掉落的金币为双倍。";

        public int openLv = 0;
        public float time = 420;
    }

    public class skill4Data
    {
        public static string title = "天降冰雨";
        public static string explain = "天空落下无数冰雨陨石，敌人瞬间灰飞烟灭";

        public int openLv = 0;
        public float time = 10;
    }
}


public class SkillDeleTimeController : ControllerBase
{
    SkillDeleTimeMono monoComponent;
    /// <summary>
    /// diamondCount is the cost compared with the player's diamonds. index is zero-based and is
    /// sent to the server plus one.
    /// </summary>
    public int diamondCount = 0;
    public int index = 0;

    public SkillDeleTimeController(string uiName)
    {
        sName = uiName;
        // Uses the NORMAL layer, unlike the HIGHT popups in the other controllers.
        ELevel = UILevel.NORMAL;
        prefabsPath = new string[] {"UI/SkillWin/SkillCDWin.prefab"};
    }
    
    void OnUpdateWin()
    {
        if (monoComponent != null)
        {
            monoComponent.UpdateWin();
        }
    }
    
    protected override void UICreateCallback()
    {
        monoComponent = winObject.AddComponent<SkillDeleTimeMono>();
    }

    protected override void UIDestroyCallback()
    {
        if (monoComponent != null)
        {
            monoComponent.DestoryCallBack();
            monoComponent = null;
        }
    }

    void OnDestroy()
    { }

    public void GoBack()
    {
        UIManager.DestroyWin(sName);
    }

}
