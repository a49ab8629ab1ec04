using System;
using System.Threading.Tasks;
using Android.OS;
using Android.Content;
using Android.Net;
using Xamarin.Essentials;
using Xamarin.Google.Android.Play.Core.Review;
using Xamarin.Google.Android.Play.Core.Tasks;

namespace ZendaNex.Droid
{
    public class AppReview : IAppReview
    {
        /// <summary>
        /// Completes with true when the review flow ran to completion, and false when it could not
        /// be started or failed.
        /// </summary>
        public async Task<bool> RequestAutomaticReviewAsync()
        {
            // In-app review is not attempted below API 21, so callers get false without any Play
            // Core call.
            if (Build.VERSION.SdkInt < BuildVersionCodes.Lollipop)
            {
                Logger.Log("WARNING: AppReview.RequestAutomaticReviewAsync: Unsupported on this device");
                return false;
            }

            try
            {
                using (IReviewManager manager = ReviewManagerFactory.Create(AppLaunchHelper.AppContext))
                {
                    if (manager is null)
                    {
                        throw new Exception("manager is null");
                    }

                    // The Play Core task is adapted with AsTask so it can be awaited.
                    // ConfigureAwait(true) resumes on the captured context, which is where
                    // Platform.CurrentActivity is then read and LaunchReviewFlow is called.
                    using (Task<ReviewInfo> reviewFlow = manager.RequestReviewFlow()?.AsTask<ReviewInfo>())
                    {
                        if (reviewFlow is null)
                        {
                            throw new Exception("flow task is null");
                        }

                        using (ReviewInfo reviewInfo = await reviewFlow.ConfigureAwait(true))
                        {
                            if (reviewInfo is null)
                            {
                                throw new Exception("review info is null");
                            }

                            var activity = Platform.CurrentActivity;
                            if (activity is null)
                            {
                                throw new Exception("current activity is null");
                            }

                            using (Task<global::Java.Lang.Void> reviewTask = manager.LaunchReviewFlow(activity, reviewInfo)?.AsTask<global::Java.Lang.Void>())
                            {
                                if (reviewTask is null)
                                {
                                    throw new Exception("Review task instance is null");
                                }

                                await reviewTask.ConfigureAwait(true);
                                // Completion of the launch flow is reported as true, but Play Core
                                // does not reveal whether the dialog was actually shown or a
                                // rating given.
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: AppReview.RequestAutomaticReviewAsync: " + ex.Message);
            }

            return false;
        }

        public Task<bool> RequestManualReviewAsync()
        {
            try
            {
                Logger.Log("INFO: UserRequestReview.RequestManualReviewAsync: Requesting review");

                using (var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + AppInfo.PackageName)))
                {
                    // NewTask is required because the intent is started from the application
                    // context rather than from an activity; NewDocument opens the listing as its
                    // own recents entry.
                    intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.NewDocument);

                    AppLaunchHelper.AppContext.StartActivity(intent);
                }

                return System.Threading.Tasks.Task.FromResult(true);
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: UserRequestReview.RequestManualReviewAsync: " + ex.Message);
            }

            return System.Threading.Tasks.Task.FromResult(false);
        }

        public Task<string> GetWebReviewUrlAsync()
        {
            return System.Threading.Tasks.Task.FromResult("https://play.google.com/store/apps/details?id=" + AppInfo.PackageName);
        }
    }
}
