// Stand-in for AndroidX.Work: WorkManager runs each enqueued one-time request's worker on a
// background thread once its (network) constraint is met here.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;

namespace AndroidX.Work
{
    public enum NetworkType { NotRequired = 0, Connected = 1, Unmetered = 2, NotRoaming = 3, Metered = 4 }

    public partial class Data : Java.Lang.Object
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public string GetString(string key) => values.TryGetValue(key, out var v) ? v as string : null;

        public partial class Builder : Java.Lang.Object
        {
            private readonly Data data = new Data();
            public Builder PutString(string key, string value) { data.values[key] = value; return this; }
            public Data Build() => data;
        }
    }

    public partial class Constraints : Java.Lang.Object
    {
        public NetworkType RequiredNetworkType { get; private set; }

        public partial class Builder : Java.Lang.Object
        {
            private readonly Constraints constraints = new Constraints();
            public Builder SetRequiredNetworkType(NetworkType networkType) { constraints.RequiredNetworkType = networkType; return this; }
            public Constraints Build() => constraints;
        }
    }

    public partial class WorkerParameters : Java.Lang.Object
    {
        internal WorkerParameters(Guid id, Data inputData)
        {
            Id = id;
            InputData = inputData;
        }

        public Guid Id { get; }
        public Data InputData { get; }
    }

    public partial class ForegroundInfo : Java.Lang.Object
    {
        public ForegroundInfo(int notificationId, Android.App.Notification notification)
        {
            NotificationId = notificationId;
            Notification = notification;
        }

        public int NotificationId { get; }
        public Android.App.Notification Notification { get; }
    }

    public abstract partial class ListenableWorker : Java.Lang.Object
    {
        protected ListenableWorker(Context appContext, WorkerParameters workerParams)
        {
            ApplicationContext = appContext;
            Id = workerParams.Id;
            InputData = workerParams.InputData;
        }

        public Context ApplicationContext { get; }
        public Guid Id { get; }
        public Data InputData { get; }
        public bool IsStopped { get; internal set; }
        public ForegroundInfo Foreground { get; private set; }

        public Java.Util.Concurrent.IFuture SetForegroundAsync(ForegroundInfo foregroundInfo)
        {
            Foreground = foregroundInfo;
            ((Android.App.NotificationManager)ApplicationContext.GetSystemService(Context.NotificationService)).Notify(foregroundInfo.NotificationId, foregroundInfo.Notification);
            return null;
        }

        public abstract partial class Result : Java.Lang.Object
        {
            private Result() { }

            public static Result InvokeSuccess() => new Outcome("SUCCESS");
            public static Result InvokeFailure() => new Outcome("FAILURE");
            public static Result InvokeRetry() => new Outcome("RETRY");

            private sealed class Outcome : Result
            {
                private readonly string name;
                public Outcome(string name) => this.name = name;
                public override string ToString() => name;
            }
        }
    }

    public abstract partial class Worker : ListenableWorker
    {
        protected Worker(Context context, WorkerParameters workerParams) : base(context, workerParams) { }

        public abstract Result DoWork();
    }

    public abstract partial class WorkRequest : Java.Lang.Object
    {
        internal Type WorkerType { get; set; }
        internal Constraints Constraints { get; set; }
        internal Data InputData { get; set; } = new Data();
        public Guid Id { get; } = Guid.NewGuid();
    }

    public partial class OneTimeWorkRequest : WorkRequest
    {
        public partial class Builder : Java.Lang.Object
        {
            private readonly OneTimeWorkRequest request = new OneTimeWorkRequest();

            private Builder(Type workerType) => request.WorkerType = workerType;

            public static Builder From<TWorker>() where TWorker : ListenableWorker => new Builder(typeof(TWorker));

            public Builder SetConstraints(Constraints constraints) { request.Constraints = constraints; return this; }
            public Builder SetInputData(Data inputData) { request.InputData = inputData; return this; }
            public OneTimeWorkRequest Build() => request;
        }
    }

    public partial class WorkManager : Java.Lang.Object
    {
        public static WorkManager Instance { get; } = new WorkManager();

        /// <summary>Results of the work run so far, by request id.</summary>
        public Dictionary<Guid, string> Outcomes { get; } = new Dictionary<Guid, string>();

        public void Enqueue(WorkRequest request)
        {
            Task.Run(() =>
            {
                var worker = (Worker)Activator.CreateInstance(request.WorkerType, Android.App.Application.Context, new WorkerParameters(request.Id, request.InputData));
                var outcome = worker.DoWork();
                lock (Outcomes)
                {
                    Outcomes[request.Id] = outcome?.ToString();
                }
            });
        }
    }
}
