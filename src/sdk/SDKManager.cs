namespace sdk
{
    using Utils;

    /// <summary>
    /// The game's side of the third-party sign-in and payment SDK.
    /// </summary>
    public class SDKManager : Singleton<SDKManager>
    {
        /// <summary>Address the payment service reports paid orders to; the game's server names none.</summary>
        public static string PayCallbackUrl = string.Empty;

        public CommonSDKInterface CommonSDKInterface = new CommonSDKInterface();

        public void init()
        {
            ThirdPartySdk.Sdk.Init();
        }
    }

    public class CommonSDKInterface
    {
        /// <summary>A signed-in account tells the login window (LOGINWIN_UPDATE); the game's own login needs none.</summary>
        public void login()
        {
            ThirdPartySdk.Sdk.Login((ok, userId) =>
            {
                if (ok)
                {
                    EventManager.EventMultiArgs args = new EventManager.EventMultiArgs();
                    args.AddArg("userId", userId);
                    EventManager.EventSystem.CallEvent(EventManager.EventID.LOGINWIN_UPDATE, args);
                }
                else
                {
                    LogSys.Log("SDK login: no account");
                }
            });
        }

        /// <summary>Goods are granted only by the game server after a paid order, never here.</summary>
        public void pay(CommonOrderInfo orderInfo, CommonGameRoleInfo roleInfo)
        {
            ThirdPartySdk.Sdk.Pay(orderInfo.goodsID, orderInfo.amount, (paid, reason) =>
            {
                LogSys.Log("SDK pay " + orderInfo.goodsID + " for " + roleInfo.gameRoleID + ": " + (paid ? "paid" : reason));
            });
        }
    }

    public class CommonOrderInfo
    {
        public string goodsID;
        public string goodsName;
        public string goodsDesc;
        public string quantifier;
        public string cpOrderID;
        public string callbackUrl;
        public string extrasParams;
        public double price;
        public double amount;
        public int count;
    }

    public class CommonGameRoleInfo
    {
        public string serverName;
        public string serverID;
        public string gameRoleName;
        public string gameRoleID;
        public string gameRoleBalance;
        public string vipLevel;
        public string gameRoleLevel;
        public string partyName;
    }
}
