/*
 * Runs the Play in-app review flow and exposes its outcome as a Task<bool>. RequestAppReview
 * creates the review manager, asks for review info and registers this object as the completion
 * listener. OnComplete then launches the review flow with the current activity, and OnSuccess or
 * OnFailure completes the task with true or false. A failure before launch completes it with
 * false. Each call replaces the shared manager and completion source, so only the latest request
 * is tracked.
 */
using Android.OS;
using Com.Google.Android.Play.Core.Review;
using Com.Google.Android.Play.Core.Tasks;
using Plugin.CurrentActivity;
using System;
using System.Threading.Tasks;

namespace ZendaNex.Droid
{
    public class ReviewAppManager : Java.Lang.Object, IReviewAppManager, IOnCompleteListener, IOnSuccessListener, IOnFailureListener
    {
        /// <summary>
        /// Settled by whichever callback ends the flow; TrySetResult keeps a second completion from
        /// throwing.
        /// </summary>
        private TaskCompletionSource<bool> completionSource;
        private IReviewManager manager;

        /// <summary>
        /// Returns false at once when the API level is below 21 or setup fails; otherwise the task
        /// completes later from the listener callbacks.
        /// </summary>
        public Task<bool> RequestAppReview()
        {
            try
            {
                //https://developer.android.com/guide/playcore/in-app-review/

                if (Build.VERSION.SdkInt < BuildVersionCodes.L)
                {
                    //In-app Review API is not supported with Android versions earlier than Android 5.0 (API level 21)
                    throw new Exception("In-app Review API is not supported");
                }
                manager = ReviewManagerFactory.Create(MainApplication.AppContext);
                if (manager == null)
                    throw new Exception("The 'manager' instance is null");

                var reviewFlow = manager.RequestReviewFlow();
                if (reviewFlow == null)
                    throw new Exception("The 'reviewFlow' instance is null");

                // completionSource is assigned after the listener is registered, so OnComplete
                // must run after this method returns to find it.
                reviewFlow.AddOnCompleteListener(this);
                completionSource = new TaskCompletionSource<bool>();
                return completionSource.Task;
            }
            catch(Exception ex)
            {
                Logger.Log("ERROR: ReviewAppManager.RequestAppReview: " + ex.Message);
            }
            return System.Threading.Tasks.Task.FromResult<bool>(false);
        }

        public void OnComplete(Com.Google.Android.Play.Core.Tasks.Task task)
        {
            try
            {
                //https://developer.android.com/reference/kotlin/com/google/android/play/core/review/ReviewManager#requestReviewFlow()
                if (task != null)
                {
                    if (task.IsSuccessful)
                    {
                        var activity = CrossCurrentActivity.Current?.Activity;
                        if (activity != null)
                        {
                            // GetResult needs the Java class in order to cast the task result to
                            // ReviewInfo.
                            var result = task.GetResult(Java.Lang.Class.FromType(typeof(Com.Google.Android.Play.Core.Review.ReviewInfo))) as ReviewInfo;
                            if (result != null)
                            {
                                // This object is the launch task's success and failure listener,
                                // so the launch outcome settles the pending Task.
                                var taskLaunch = manager.LaunchReviewFlow(activity, result);
                                if(taskLaunch != null)
                                {
                                    taskLaunch.AddOnFailureListener(this);
                                    taskLaunch.AddOnSuccessListener(this);
                                }
                                else
                                    throw new Exception("Review task instance is null");
                            }
                            else
                                throw new Exception("Review info instance is null");
                        }
                        else
                            throw new Exception("Activity instance is null");

                    }
                    else
                    {
                        // A failed task rethrows its own exception so that the catch logs its
                        // message.
                        if (task.Exception != null)
                            throw task.Exception;
                        else
                            throw new Exception("Core task is not successfully executed");
                    }
                }
                else
                    throw new Exception("Core task is null");
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: ReviewManager.OnComplete: " + ex.Message);
                // Every problem after the review info request, including a missing activity,
                // resolves the task with false.
                completionSource.TrySetResult(false);
            }
        }

        public void OnSuccess(Java.Lang.Object p0)
        {
            Logger.Log("INFO: ReviewManager.OnSuccess");
            // p0 is not inspected; any successful launch gives true.
            completionSource.TrySetResult(true);
        }

        public void OnFailure(Java.Lang.Exception ex)
        {
            Logger.Log("ERROR: ReviewManager.OnFailure: " + ex?.Message);
            completionSource.TrySetResult(false);
        }
    }
}
