/*
 * Static front for a single ReYunSDK component. Init must be called first to attach the component
 * to a GameObject, after which each reporting method forwards its arguments to the matching
 * component method, which in turn calls a static method on a Java class. Every forwarding method
 * returns silently while no component is attached, and most replace null string arguments with
 * empty ones before forwarding.
 */
using UnityEngine;
using System.Collections.Generic;

public class ReYunUtils{

    /// <summary>
    /// The one attached component that every method goes through; it stays null until Init runs,
    /// and every reporting call is skipped until then.
    /// </summary>
    public static ReYunSDK _sdkMono = null;
    public static bool isCanLogLogin = false;
    public static float _battle_time = 0;

    public static void Init(GameObject go)
    {
        // Only the first Init attaches a component, and later calls keep it even when given a
        // different GameObject. If that GameObject is destroyed, Unity's overloaded null check
        // makes _sdkMono compare equal to null, so a later Init attaches a new component.
        if(_sdkMono == null)
            _sdkMono = go.AddComponent<ReYunSDK>();
    }

    //初始化SDK
    /// <param name="channelId">Channel identifier.</param>
    public static void Game_InitWithAppIdAndChannelId(string channelId)
    {
        if(_sdkMono == null) return; 
        // Only the channel comes from the caller; the application identifier forwarded is the
        // fixed literal here.
        _sdkMono.Game_Init("appleAppID", channelId);
    }
    //游戏账号注册调用的相关方法
    /// <summary>
    /// Reports the register.
    /// </summary>
    /// <param name="account">Account.</param>
    /// <param name="gender">Gender.</param>
    /// <param name="age">Age.</param>
    /// <param name="serverId">Server identifier.</param>
    public static void Game_Register(string account, ReYunSDK.Gender gender, string age, string serverId,string accountType,string rolename)
    {
        if(_sdkMono == null) return; 
        // Null strings become empty before being passed into the Java calls; gender is an enum and
        // needs no check.
        account = account != null ? account : string.Empty;
        age = age != null ? age : string.Empty;
        serverId = serverId != null ? serverId : string.Empty;
        accountType = accountType != null ? accountType : string.Empty;
        rolename = rolename != null ? rolename : string.Empty;
        _sdkMono.Game_Register(account, gender, age, serverId,accountType,rolename);        
    }

    //游戏账号登陆调用的相关方法
    /// <summary>
    /// Reports the login.
    /// </summary>
    /// <param name="account">Account.</param>
    /// <param name="serverId">Server identifier.</param>
    /// <param name="rolename">Rolename.</param>
    /// <param name="age">Age.</param>
    /// <param name="genders">gender.</param>
    public static void Game_Login(string account,string serverId,string rolename,int level,string age = "20",
                                  ReYunSDK.Gender genders = ReYunSDK.Gender.reyun_o)
    {
        if(_sdkMono == null) return; 
        account = account != null ? account : string.Empty;
        serverId = serverId != null ? serverId : string.Empty;
        rolename = rolename != null ? rolename : string.Empty;
        // age and genders are optional, defaulting to "20" and reyun_o; unlike the other strings,
        // an explicit null age is forwarded unchanged.
        _sdkMono.Game_Login(account,genders,age,serverId,level,rolename);      
    }

    /// 支付流程(支付进行中)调用的相关方法	
    public static void Game_SetPayment(string transactionId, string paymentType, string currencyType,float currencyAmount, float virtualCoinAmount,
                                       string iapName,int iapAmount,int level)
    {
        if(_sdkMono == null) return; 
        transactionId = transactionId != null ? transactionId : string.Empty;
        paymentType = paymentType != null ? paymentType : string.Empty;
        currencyType = currencyType != null ? currencyType : string.Empty;
        iapName = iapName != null ? iapName : string.Empty;
        _sdkMono.Game_SetPayment(transactionId, paymentType, currencyType,currencyAmount,
                                 virtualCoinAmount, iapName , iapAmount , level);        
    }

    //虚拟货币统计
    public static void Game_SetEconomy(string itemName,int itemAmount,float itemTotalPrice)
    {
        if(_sdkMono == null) return; 
        itemName = itemName != null ? itemName : string.Empty;
        _sdkMono.Game_SetEconomy(itemName, itemAmount, itemTotalPrice);        
    }

    // 任务监测
    public static void Game_Quest(string questId, ReYunSDK.QuestStatus status, string questType)
    {
        if(_sdkMono == null) return; 
        questId = questId != null ? questId : string.Empty;
        questType = questType != null ? questType : string.Empty;
        _sdkMono.Game_Quest(questId, status, questType);        
    }


    //事件监测
    public static void Game_SetEvent(string eventName,string key,string value)
    {
        if(_sdkMono == null) return; 
        key = key != null ? key : string.Empty;
        value = value != null ? value : string.Empty;

        // Wraps one key/value pair in a new dictionary, so each call reports an event with exactly
        // one entry; eventName is forwarded as given, null included.
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add(key, value);
        _sdkMono.Game_SetEvent(eventName, dict);     
    }
}
