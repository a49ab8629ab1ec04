// Stand-in for Google Play Core in-app review (Com.Google.Android.Play.Core.* and
// Xamarin.Google.Android.Play.Core.*): there is no Play Store here, so a review request fails.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Com.Google.Android.Play.Core.Tasks
{
    public partial interface IOnCompleteListener : global::Android.Runtime.IJavaObject
    {
        void OnComplete(Task task);
    }

    public partial interface IOnSuccessListener : global::Android.Runtime.IJavaObject
    {
        void OnSuccess(Java.Lang.Object result);
    }

    public partial interface IOnFailureListener : global::Android.Runtime.IJavaObject
    {
        void OnFailure(Java.Lang.Exception exception);
    }

    /// <summary>A finished task: its result or its exception; listeners added are called at once.</summary>
    public partial class Task : Java.Lang.Object
    {
        private readonly Java.Lang.Object result;

        internal Task(Java.Lang.Object result, Java.Lang.Exception exception)
        {
            this.result = result;
            Exception = exception;
        }

        public bool IsComplete => true;
        public bool IsSuccessful => Exception == null;
        public Java.Lang.Exception Exception { get; }

        public Java.Lang.Object GetResult(Java.Lang.Class exceptionType) => IsSuccessful ? result : throw Exception;

        public Task AddOnCompleteListener(IOnCompleteListener listener) { listener.OnComplete(this); return this; }

        public Task AddOnSuccessListener(IOnSuccessListener listener) { if (IsSuccessful) listener.OnSuccess(result); return this; }

        public Task AddOnFailureListener(IOnFailureListener listener) { if (!IsSuccessful) listener.OnFailure(Exception); return this; }
    }
}

namespace Com.Google.Android.Play.Core.Review
{
    public partial class ReviewInfo : Java.Lang.Object { }

    public partial interface IReviewManager : global::Android.Runtime.IJavaObject
    {
        Com.Google.Android.Play.Core.Tasks.Task RequestReviewFlow();
        Com.Google.Android.Play.Core.Tasks.Task LaunchReviewFlow(Activity activity, ReviewInfo reviewInfo);
    }

    public static partial class ReviewManagerFactory
    {
        public static IReviewManager Create(Context context) => new NoStoreReviewManager();

        private sealed class NoStoreReviewManager : Java.Lang.Object, IReviewManager
        {
            private static Com.Google.Android.Play.Core.Tasks.Task failed() => new Com.Google.Android.Play.Core.Tasks.Task(null, new Java.Lang.RuntimeException("Google Play Store is not available on this device"));

            public Com.Google.Android.Play.Core.Tasks.Task RequestReviewFlow() => failed();

            public Com.Google.Android.Play.Core.Tasks.Task LaunchReviewFlow(Activity activity, ReviewInfo reviewInfo) => failed();
        }
    }
}

namespace Xamarin.Google.Android.Play.Core.Tasks
{
    public partial interface IOnCompleteListener : global::Android.Runtime.IJavaObject
    {
        void OnComplete(Task task);
    }

    /// <summary>A finished task: its result or its exception; listeners added are called at once.</summary>
    public partial class Task : Java.Lang.Object
    {
        private readonly Java.Lang.Object result;

        internal Task(Java.Lang.Object result, Java.Lang.Exception exception)
        {
            this.result = result;
            Exception = exception;
        }

        public bool IsComplete => true;
        public bool IsSuccessful => Exception == null;
        public Java.Lang.Exception Exception { get; }

        public Java.Lang.Object GetResult(Java.Lang.Class exceptionType) => IsSuccessful ? result : throw Exception;

        public Task AddOnCompleteListener(IOnCompleteListener listener) { listener.OnComplete(this); return this; }
    }
}

namespace Xamarin.Google.Android.Play.Core.Review
{
    public partial class ReviewInfo : Java.Lang.Object { }

    public partial interface IReviewManager : global::Android.Runtime.IJavaObject
    {
        Xamarin.Google.Android.Play.Core.Tasks.Task RequestReviewFlow();
        Xamarin.Google.Android.Play.Core.Tasks.Task LaunchReviewFlow(Activity activity, ReviewInfo reviewInfo);
    }

    public static partial class ReviewManagerFactory
    {
        public static IReviewManager Create(Context context) => new NoStoreReviewManager();

        private sealed class NoStoreReviewManager : Java.Lang.Object, IReviewManager
        {
            private static Xamarin.Google.Android.Play.Core.Tasks.Task failed() => new Xamarin.Google.Android.Play.Core.Tasks.Task(null, new Java.Lang.RuntimeException("Google Play Store is not available on this device"));

            public Xamarin.Google.Android.Play.Core.Tasks.Task RequestReviewFlow() => failed();

            public Xamarin.Google.Android.Play.Core.Tasks.Task LaunchReviewFlow(Activity activity, ReviewInfo reviewInfo) => failed();
        }
    }
}

namespace Xamarin.Google.Android.Play.Core.Review.Model
{
    public partial class ReviewErrorCode : Java.Lang.Object
    {
        public const int PlayStoreNotFound = -1;
    }
}
