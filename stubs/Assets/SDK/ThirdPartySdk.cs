// Stand-in for the third-party sign-in and payment SDK (a native plugin of the real game, reached
// through sdk.SDKManager). Here there is no account service and no store: sign-in answers that there
// is no account, and every payment answers cancelled, so nothing is ever paid for.
using System;

namespace ThirdPartySdk
{
    public static class Sdk
    {
        public static void Init() { }

        /// <summary>Calls back (false, null): no account signed in.</summary>
        public static void Login(Action<bool, string> onResult)
        {
            onResult(false, null);
        }

        /// <summary>Calls back (false, reason): the order was not paid.</summary>
        public static void Pay(string goodsId, double amount, Action<bool, string> onResult)
        {
            onResult(false, "cancelled");
        }
    }
}
