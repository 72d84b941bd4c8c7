using System.Collections;
using UI.Controller;
using UnityEngine;
using Utils;

/// <summary>
/// The start-up work StartUpScene waits for (_bInitOK), one step a frame, each step shown on the start
/// screen by its InitOkStep: 1 loads the config tables and makes the game data, 4 is the server list
/// and 5 the notice (both fetched by the login window itself). When the start has finished (its
/// Waiting window is up) it opens the login window.
/// </summary>
public class ApplicationMgr : MonoBehaviour
{
    public static bool _bInitOK;
    public int InitOkStep = -1;
    private bool _loginOpened;

    // Init is done when this manager's own start-up has run (a host that boots again in one process starts over).
    private void Awake()
    {
        _bInitOK = false;
    }

    private void Start()
    {
        StartCoroutine(Init());
    }

    private IEnumerator Init()
    {
        InitOkStep = 1;
        Singleton<ConfigDataMgr>.getInstance().initialize();
        GameDataMgr.InitData();
        yield return null;
        InitOkStep = 4;
        yield return null;
        InitOkStep = 5;
        yield return null;
        InitOkStep = -1;
        _bInitOK = true;
    }

    private void Update()
    {
        if (_bInitOK && !_loginOpened && UIManager.IsWinShow("Waiting"))
        {
            _loginOpened = true;
            UIManager.CreateWin("LoginWin");
        }
    }
}
