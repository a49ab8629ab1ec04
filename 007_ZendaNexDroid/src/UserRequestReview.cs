using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Net;
using Xamarin.Forms;
using ZendaNex;
using Newtonsoft.Json;
using Android.OS;
using Android.App;

namespace ZendaNex.Droid
{
    public class UserRequestReview : IUserRequestReview
    {
        public Task<bool> RequestReview()
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(MainApplication.AppContext.PackageName))
                {
                    Logger.Log("UserRequestReview.RequestReview: Requesting review");
                    var uriAndroid = Android.Net.Uri.Parse("market://details?id=" + MainApplication.AppContext.PackageName);
                    using (var intentAndroid = new Android.Content.Intent(Android.Content.Intent.ActionView, uriAndroid))
                    {
                        // NewTask is required to start an activity from a context that is not an
                        // activity; NewDocument opens the listing as its own document task.
                        intentAndroid.AddFlags(Android.Content.ActivityFlags.NewTask | ActivityFlags.NewDocument);
                        MainApplication.AppContext.StartActivity(intentAndroid);
                    }
                    // True means the intent was started, not that a review was made.
                    return Task.FromResult(true);
                }
                else
                {
                    Logger.Log("ERROR: UserRequestReview.RequestReview: PackageName is missing.");
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: UserRequestReview.RequestReview: " + ex.Message);
            }
            return Task.FromResult(false);
        }
    }
}
