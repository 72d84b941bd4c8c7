/*
 * Reports whether a feature type is open: a type with no config row counts as open, and otherwise
 * it opens only when open_condtion is below the player's max current level. When the feature is
 * closed and IsShowMsg is set, the condition is split into chapter and stage for a message, so
 * 1002003 shows "2-3".
 */
using System;


public class FunctionOpenUtil
{
    //检测功能是否开放
    public static bool IsShowBtn(FuncLimitType type, bool IsShowMsg = false)
    {
        int _type = Convert.ToInt32(type);
        FuntionOpenBaseConfigItem cfg = Utils.Singleton<ConfigDataMgr>.getInstance().FuntionOpenBaseConfig.GetDataByKey(_type);
        bool isOpen = false;
        if (cfg != null)
        {
            int open_lv = cfg.open_condtion;
            if (open_lv < GameDataMgr.PLAYER_DATA.GetMaxCurrLevel())
            {
                isOpen = true;
            }
            else if (IsShowMsg)
            {
                int chapter = (open_lv / 1000) % 1000;
                int stage = open_lv % 1000;
                UtilTools.ShowMessage(GameText.Format("func_open_msg", chapter + "-" + stage), "[24fcff]");
            }
        }
        else
        {
            return true;
        }
        return isOpen;
    }
}
