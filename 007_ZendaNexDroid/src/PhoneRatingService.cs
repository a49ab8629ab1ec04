/*
 * Bridges Google Play Core tasks to .NET tasks. The listener registers itself on the Play Core
 * task when constructed, and it completes a TaskCompletionSource when that task finishes. AsTask
 * wraps this so callers can simply await the task.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Xamarin.Google.Android.Play.Core.Review;
using Xamarin.Google.Android.Play.Core.Review.Model;
using Xamarin.Google.Android.Play.Core.Tasks;
using Xamarin.Essentials;
using Task = System.Threading.Tasks.Task;

namespace ZendaNex.Droid
{
    public class GooglePlayCoreTaskListener<T> : Java.Lang.Object, IOnCompleteListener where T : Java.Lang.Object
    {
        private TaskCompletionSource<T> tcs = new TaskCompletionSource<T>();

        public GooglePlayCoreTaskListener(Xamarin.Google.Android.Play.Core.Tasks.Task task)
        {
            task.AddOnCompleteListener(this);
        }

        void IOnCompleteListener.OnComplete(Xamarin.Google.Android.Play.Core.Tasks.Task p0)
        {
            if (p0.IsSuccessful)
            {
                // GetResult is asked for the Java class of T. The "as" cast gives null when the
                // result is not a T, and that null becomes the task's result.
                tcs.TrySetResult(p0.GetResult(Java.Lang.Class.FromType(typeof(T))) as T);
            }
            else if (p0.Exception != null)
            {
                tcs.TrySetException(p0.Exception);
            }
            else
            {
                // A failed task that carries no exception still faults the .NET task, here with a
                // generic message.
                tcs.TrySetException(new Exception("Task execution failed"));
            }
        }

        public Task<T> Task => tcs.Task;
    }

    public static class GooglePlayCoreTaskExtensions
    {
        public static async Task<T> AsTask<T>(this Xamarin.Google.Android.Play.Core.Tasks.Task task) where T : Java.Lang.Object
        {
            // The listener is disposed only after the awaited result arrives, so it stays alive
            // until OnComplete runs.
            using (var gptl = new GooglePlayCoreTaskListener<T>(task))
            {
                return await gptl.Task.ConfigureAwait(false);
            }
        }
    }
}
