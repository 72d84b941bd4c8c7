using UnityEngine;
using System.Collections.Generic;
using System;

public class ReYunSDK : MonoBehaviour
{
    public enum Gender {
        reyun_m,
        reyun_f,
        reyun_o,
    }

    public enum QuestStatus {
        reyun_start,
        reyun_done,
        reyun_fail
    }

    public struct strutDict {
        public string key;
        public string value;
    }


    /// <summary>
    /// Builds new Java handles on every access and returns the application context, not the
    /// Activity.
    /// </summary>
    public static AndroidJavaObject RYContext {
        get {
            AndroidJavaClass cls_Player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");//安卓环境上下文
            AndroidJavaObject obj_Activity = cls_Player.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaObject context = obj_Activity.Call<AndroidJavaObject>("getApplicationContext");
            return context;
        }
    }

    private void Start() {
    }

    //初始化SDK
    /// <param name="appId">Application identifier.</param>
    /// <param name="channelId">Channel identifier.</param>
    public void Game_Init(string appId, string channelId) {
        AndroidJavaClass ry = new AndroidJavaClass("com.reyun.sdk.ReYun");
        // The app id is passed as the key, followed by the channel.
        ry.CallStatic("initWithKeyAndChannelId", RYContext, appId, channelId);
    }

    //游戏账号注册调用的相关方法
    /// <summary>
    /// Reports the register.
    /// </summary>
    /// <param name="account">账户id.</param>
    /// <param name="gender">Gender.</param>
    /// <param name="age">Age.</param>
    /// <param name="serverId">Server identifier.</param>
    public void Game_Register(string account, Gender gender, string age, string serverId,string accountType,string rolename) {
        AndroidJavaClass ry = new AndroidJavaClass("com.reyun.sdk.ReYun");
        //枚举类型转为string类型
        string _gender = Enum.GetName(typeof(Gender), gender);
        ry.CallStatic("setNRegisterWithAccountID", account, accountType, _gender, age, serverId,rolename);
    }

    //游戏账号登陆调用的相关方法
    /// <summary>
    /// Reports the login.
    /// </summary>
    /// <param name="account">Account.</param>
    /// <param name="genders">gender.</param>
    /// <param name="age">Age.</param>
    /// <param name="serverId">Server identifier.</param>
    public void Game_Login(string account, Gender genders, string age, string serverId, int level,string rolename) {
        AndroidJavaClass ry = new AndroidJavaClass("com.reyun.sdk.ReYun");
        //枚举类型转为string类型
        string gender = Enum.GetName(typeof(Gender), genders);
        // The Java argument order (account, level, serverId, rolename, gender, age) differs from
        // this method's parameter order. It must match the Java signature.
        ry.CallStatic("setNLoginWithAccountID", account, level, serverId,rolename,gender,age);
    }

    //支付流程(发起订单)调用的相关方法	
    /// <summary>
    /// Reports the payment start.
    /// </summary>
    /// <param name="transactionId">Transaction identifier.</param>
    /// <param name="paymentType">Payment type.</param>
    /// <param name="currencyType">Currency type.</param>
    /// <param name="currencyAmount">Currency amount.</param>
    /// <param name="virtualCoinAmount">Virtual coin amount.</param>
    /// <param name="iapName">Iap name.</param>
    /// <param name="iapAmount">Iap amount.</param>
    public void Game_SetPaymentStart(string transactionId, string paymentType, string currencyType,float currencyAmount, float virtualCoinAmount,
        string iapName,int iapAmount) {
        AndroidJavaClass ry = new AndroidJavaClass("com.reyun.sdk.ReYun");
        // The float and int arguments cross JNI as Java float and int, so the Java side must
        // declare matching types.
        ry.CallStatic("setPaymentStart", transactionId, paymentType, currencyType, currencyAmount,
            virtualCoinAmount, iapName, iapAmount);
    }

    /// <summary>
    /// Reports the payment.
    /// </summary>
    /// <param name="transactionId">Transaction identifier.</param>
    /// <param name="paymentType">Payment type.</param>
    /// <param name="currencyType">Currency type.</param>
    /// <param name="currencyAmount">Currency amount.</param>
    /// <param name="virtualCoinAmount">Virtual coin amount.</param>
    /// <param name="iapName">Iap name.</param>
    /// <param name="iapAmount">Iap amount.</param>
    /// <param name="level">Level.</param>
    public void Game_SetPayment(string transactionId, string paymentType, string currencyType,float currencyAmount, float virtualCoinAmount,
        string iapName,int iapAmount,int level) {
        AndroidJavaClass ry = new AndroidJavaClass("com.reyun.sdk.ReYun");
        ry.CallStatic("setPayment", transactionId, paymentType, currencyType,currencyAmount,
            virtualCoinAmount, iapName , iapAmount , level);
    }

    //虚拟货币统计
    /// <summary>
    /// Reports the economy.
    /// </summary>
    /// <param name="itemName">Item name.</param>
    /// <param name="itemAmount">Item amount.</param>
    /// <param name="itemTotalPrice">Item total price.</param>
    public void Game_SetEconomy(string itemName,int itemAmount,float itemTotalPrice) {
        AndroidJavaClass ry = new AndroidJavaClass("com.reyun.sdk.ReYun");
        ry.CallStatic("setEconomy", itemName, itemAmount,itemTotalPrice);
    }

    // 任务监测
    /// <summary>
    /// Reports the quest.
    /// </summary>
    /// <param name="questId">Quest identifier.</param>
    /// <param name="questType">Quest type.</param>
    public void Game_Quest(string questId, QuestStatus questStatu, string questType) {
        AndroidJavaClass ry = new AndroidJavaClass("com.reyun.sdk.ReYun");
        string status = Enum.GetName(typeof(QuestStatus), questStatu);
        ry.CallStatic("setNQuest", questId,status,questType);
    }

    //事件监测
    /// <summary>
    /// Reports the event.
    /// </summary>
    /// <param name="eventName">Event name.</param>
    /// <param name="dict">Event values.</param>
    public void Game_SetEvent(string eventName, Dictionary<string,string> dict) {
        AndroidJavaClass ry = new AndroidJavaClass("com.reyun.sdk.ReYun");
        using(AndroidJavaObject hashMap = new AndroidJavaObject("java.util.HashMap"))
        {
            // Looked up once and reused for every entry. put's return value is discarded.
            IntPtr putMethod = AndroidJNIHelper.GetMethodID(hashMap.GetRawClass(),"put", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");
            // Reused for every entry. The slots are overwritten before each call.
            object[] marg = new object[2];
            foreach (var item in dict) {
                using(AndroidJavaObject jString1 = new AndroidJavaObject("java.lang.String", item.Key))
                {
                    using(AndroidJavaObject jString2 = new AndroidJavaObject("java.lang.String", item.Value))
                    {
                        marg[0] = jString1;
                        marg[1] = jString2;
                        AndroidJNI.CallObjectMethod(hashMap.GetRawObject(), putMethod, AndroidJNIHelper.CreateJNIArgArray(marg));
                    }
                }
            }
            ry.CallStatic("setEvent", eventName, hashMap);
        }
    }
}
