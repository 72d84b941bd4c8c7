/*
 * Controller for the skill window: it registers the prefab and normal layer, attaches SkillWinMono
 * on creation, and exposes it publicly. initSkillTime forwards a skill index to the mono. The mono
 * exists only between UICreateCallback and UIDestroyCallback. SkillDeleTimeMono calls
 * initSkillTime after a successful request.
 */
using UnityEngine;
using UI.Controller;

public class SkillWinController : ControllerBase
{
    public SkillWinMono monoComponent;

    public SkillWinController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.NORMAL;
        prefabsPath = new string[] { "UI/SkillWin/SkillWin.prefab" };
    }

    void OnUpdateWin()
    {
        if (monoComponent != null)
        {
            monoComponent.UpdateWin();
        }
    }

    public void initSkillTime(int index)
    {
        // Dereferences monoComponent directly, which is null before creation and after destroy.
        monoComponent.initSkill(index);
    }
    
    protected override void UICreateCallback()
    {
        monoComponent = winObject.AddComponent<SkillWinMono>();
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
