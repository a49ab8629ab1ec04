// Stand-in for the Branch SDK (BranchXamarinSDK, IO.Branch.Referral): with no Branch service here,
// a session completes with no link data, as Branch answers for an app opened without a Branch link.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace BranchXamarinSDK
{
    public partial interface IBranchSessionInterface
    {
        void InitSessionComplete(Dictionary<string, object> data);
        void SessionRequestError(BranchError error);
    }

    public partial class BranchError
    {
        public BranchError(string message, int code)
        {
            ErrorMessage = message;
            ErrorCode = code;
        }

        public string ErrorMessage { get; }
        public int ErrorCode { get; }
    }

    public static partial class BranchAndroid
    {
        public static string BranchKey { get; private set; }

        public static void GetAutoInstance(Context context) { }

        /// <summary>
        /// Starts the session; the callback runs on the main thread with the session's data.
        /// </summary>
        public static void Init(Context context, string branchKey, IBranchSessionInterface callback)
        {
            BranchKey = branchKey;
            BranchXamarinSDK.Droid.AndroidNativeBranch.Complete(callback);
        }
    }
}

namespace BranchXamarinSDK.Droid
{
    public partial class BranchSessionListener : Java.Lang.Object
    {
        public BranchSessionListener(IBranchSessionInterface callback) => Callback = callback;

        public IBranchSessionInterface Callback { get; }
    }

    public partial class AndroidNativeBranch : Java.Lang.Object
    {
        private static AndroidNativeBranch instance;

        private AndroidNativeBranch(string key) => Key = key;

        public string Key { get; }

        public static AndroidNativeBranch GetInstance(Context context, string branchKey) => instance ??= new AndroidNativeBranch(branchKey);

        public void ReInitSession(Android.App.Activity activity, BranchSessionListener listener) => Complete(listener.Callback);

        internal static void Complete(IBranchSessionInterface callback)
        {
            var data = new Dictionary<string, object> { ["+clicked_branch_link"] = false, ["+is_first_session"] = false };
            Branch.OnSessionComplete(data);
            if (Looper.MainLooper == null)
            {
                callback?.InitSessionComplete(data);
            }
            else
            {
                new Handler(Looper.MainLooper).Post(() => callback?.InitSessionComplete(data));
            }
        }
    }
}

namespace IO.Branch.Referral
{
    public partial class Defines
    {
        public sealed partial class Jsonkey
        {
            private Jsonkey(string key) => Key = key;

            public string Key { get; }

            public static Jsonkey ForceNewBranchSession { get; } = new Jsonkey("branch_force_new_session");
        }
    }
}
