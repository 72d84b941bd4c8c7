/*
 * Holds the settings window's registration and static accessors for per-player music and sound
 * flags and a debug flag, all stored in PlayerPrefs. Music and sound keys are suffixed with the
 * player id and hold 1 for on and -1 for off. The window's UserSetWinMono is attached on creation
 * and released on destruction.
 */
using UI.Controller;
using Utils;
using UnityEngine;

public class UserSetWinController : ControllerBase
{
    public UserSetWinController(string uiName)
    {
        sName = uiName;
        ELevel = UILevel.HIGHT;
        prefabsPath = new string[]{ "UI/UserSet/UserSetWin.prefab"};      
    }

    public UserSetWinMono monoComponent;
    /// <summary>
    /// 设置背景音乐状态
    /// </summary>
    /// <param name="value"></param>
    public static void setMusicSwitch(int value)
    {
        int pid = GameDataMgr.PLAYER_DATA.Pid;
        PlayerPrefs.SetInt("Music"+pid, value);
    }

    /// <summary>
    /// 获取背景音乐状态
    /// </summary>
    /// <returns></returns>
    public static int getMusicSwitch()
    {
        if (GameDataMgr.PLAYER_DATA == null)
        {
           if (PlayerPrefs.HasKey("userId"))
            {
                int userId = PlayerPrefs.GetInt("userId");
                return PlayerPrefs.GetInt("Music" + userId);
            }

            return -1;
        }

        int pid = GameDataMgr.PLAYER_DATA.Pid;

        if (!PlayerPrefs.HasKey("Music"+pid))
        {
            setMusicSwitch(1);
        }
        return PlayerPrefs.GetInt("Music" + pid);
    }

    /// <summary>
    /// 设置游戏音效状态
    /// </summary>
    /// <param name="value"></param>
    public static void setSound(int value)
    {
        int pid = GameDataMgr.PLAYER_DATA.Pid;
        PlayerPrefs.SetInt("Sound"+pid, value);
    }

    /// <summary>
    /// 获取游戏音效状态
    /// </summary>
    /// <returns></returns>
    public static int getSound()
    {
        if (GameDataMgr.PLAYER_DATA == null)
        {
            if (PlayerPrefs.HasKey("userId"))
            {
                int userId = PlayerPrefs.GetInt("userId");
                return PlayerPrefs.GetInt("Sound" + userId);
            }
            return -1;
        }

        int pid = GameDataMgr.PLAYER_DATA.Pid;

        if (!PlayerPrefs.HasKey("Sound"+pid))
        {
            setSound(1);
        }
        return PlayerPrefs.GetInt("Sound" + pid);
    }
    /// <summary>
    /// 调试窗口
    /// </summary>
    /// <param name="value"></param>
    public static void setDebugSwitch(int value)
    {
        PlayerPrefs.SetInt("DebugMode", value);
    }

    /// <summary>
    /// An unset key reads as 0 and is rewritten as -1, so callers can toggle the flag by negating
    /// the returned value.
    /// </summary>
    public static int getDebugSwitch()
    {
        if (PlayerPrefs.GetInt("DebugMode") == 0)
        {
            setDebugSwitch(-1);
        }
        return PlayerPrefs.GetInt("DebugMode");
    }

    #region 设置面板

    /// <summary>
    /// Rebuilds every section of an open window; does nothing when no mono is attached.
    /// </summary>
    public void OnUpdateWin()
    {
        if (monoComponent != null)
        {
            monoComponent.UpdateWin();
        }
    }

    #endregion

    #region 重载
    protected override void UICreateCallback()
    {
        this.monoComponent = this.winObject.AddComponent<UserSetWinMono>();
    }
    protected override void UIDestroyCallback()
    {
        if(this.monoComponent != null)
        {
            this.monoComponent.DestoryCallBack();
            this.monoComponent = null;
        }
    }
    void OnDestroy()
    {
    }
    #endregion

    //关闭界面
    public void GoBack()
    {
        UIManager.DestroyWin(this.sName);
    }
}
