/*
 * Holds static switches and one shared uint-to-uint dictionary, all public and writable, so any
 * code can read or change them as plain fields without creating an instance.
 */
using System.Collections.Generic;
using UnityEngine;
 
public class ClientDefine
{
    public ClientDefine()
    {
    }

    public static int GAME_IN_DEVELOPING = 1;

    public static bool THIRD_PARTY_SDK = true;

    /// <summary>
    /// Created empty when the class is first used, and a single instance is shared by all callers
    /// because the field is static.
    /// </summary>
    public static Dictionary<uint, uint> heroSoundDic = new Dictionary<uint, uint>();
 
    public static int _OpenGuideFlag = 1;
    public static int _ShowGuideSwitch = 0;
    public static int _OpenVipPay = 1;         //是否开启支付功能
    public static int _OpenNotice = 1;         //是否开启公告
    public static bool _DoNotCheckVersion = true;

    public static bool _NoVip = false;

    public static bool IsOpenRecharge = false;         
}
