/*
 * Opens the server-selection window at the HIGHT level and attaches SelectServerWinMono to it. On
 * GoBack it closes itself and asks the login window to redraw from LOGIN_DATA.
 */
using Logic;
using UnityEngine;
using UI.Controller;

public class SelectServerWinController : ControllerBase {
    private SelectServerWinMono monoComponent;

    public SelectServerWinController(string uiName) {
        sName = uiName;
        ELevel = UILevel.HIGHT;
        prefabsPath = new string[1] { "UI/Login/SelectServerWin.prefab" };
    }

    private void OnUpdateWin() {
        if (monoComponent != null) {
            monoComponent.UpdateWin();
        }
    }

    protected override void UICreateCallback() {
        monoComponent = winObject.AddComponent<SelectServerWinMono>();
    }

    protected override void UIDestroyCallback() {
        if (monoComponent != null) {
            monoComponent.DestoryCallBack();
            monoComponent = null;
        }
    }

    private void OnDestroy() {

    }

    public void GoBack() {
        UI.Controller.UIManager.DestroyWin(sName);
        // Refreshing after the destroy makes the login window show the chosen server and point the
        // game address at it again.
        UIManager.GetControler<LoginWinController>().OnUpdateLoginWin();
    }
}
