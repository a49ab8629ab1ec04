/*
 * Merges the reachability helper's network status with the connectivity service's answer into one
 * Status. The constructor subscribes to app resume, reachability changes and connectivity changes.
 * Each handler queues its work on the main thread and assigns Status, which raises StatusChanged
 * through a weak event manager only when the value actually differs. Any reachable status is
 * downgraded to NotReachable when connectivity reports no connection. Refresh, also run on resume,
 * asks the connectivity service to check and notify.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Xamarin.Essentials;

namespace ZendaNex
{
    public sealed class NetworkStatusChangedEventArgs : EventArgs
    {
        public NetworkStatusChangedEventArgs(NetworkStatus oldStatus, NetworkStatus newStatus)
        {
            OldStatus = oldStatus;
            NewStatus = newStatus;
        }
        public NetworkStatus OldStatus { get; private set; }
        public NetworkStatus NewStatus { get; private set; }
    }

    public class ReachabilityAndConnectivityService : IReachabilityAndConnectivityService
    {
        readonly ILogger logger;
        readonly IReachabilityHelper reachabilityHelper;
        readonly IAppLifecycleService appLifecycleService;
        readonly IConnectivityService connectivityService;

        NetworkStatus status;
        bool firstRefresh;

        /// <summary>
        /// Holds subscribers weakly, so this service does not keep StatusChanged listeners alive.
        /// </summary>
        readonly WeakEventManager weakEventManager = new WeakEventManager();

        public ReachabilityAndConnectivityService(
            ILogger<ReachabilityAndConnectivityService> logger,
            IReachabilityHelper reachabilityHelper,
            IConnectivityService connectivityService,
            IAppLifecycleService appLifecycleService
           )
        {
            this.logger = logger;
            this.reachabilityHelper = reachabilityHelper;
            this.connectivityService = connectivityService;
            this.appLifecycleService = appLifecycleService;

            this.appLifecycleService.Resumed += AppLifecycleService_Resumed;
            this.reachabilityHelper.NetworkStatusChanged += ReachabilityHelper_NetworkStatusChanged;
            this.connectivityService.ConnectivityChanged += ConnectivityManager_ConnectivityChanged;

            // The initial value comes from reachability alone, with no connectivity check and no
            // event.
            status = reachabilityHelper.InternetConnectionStatus;
        }

        public void Refresh()
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                var quick = firstRefresh;
                firstRefresh = false;

                // No check is started while reachability already reports NotReachable.
                if (reachabilityHelper.InternetConnectionStatus != NetworkStatus.NotReachable)
                {
                    // The task is not awaited. The null-conditional skips a null task; otherwise
                    // the task is passed to LogExceptions.
                    connectivityService.CheckIfConnectedAsync(quick, notify: true)?.LogExceptions();
                }
            });

        }

        void AppLifecycleService_Resumed(object sender, EventArgs e)
        {
            Refresh();
        }

        void ReachabilityHelper_NetworkStatusChanged(object sender, NetworkStatus e)
        {
            // Example: the helper reports a reachable status but GetIsConnectedAsync returns
            // false, so Status becomes NotReachable. Resuming on the captured context keeps the
            // Status write on the main thread.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                var isConnected = e != NetworkStatus.NotReachable;

                if (isConnected)
                {
                    isConnected = await connectivityService.GetIsConnectedAsync().ConfigureAwait(continueOnCapturedContext: true);
                }

                if (!isConnected)
                {
                    e = NetworkStatus.NotReachable;
                }

                Status = e;
            });
        }

        void ConnectivityManager_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // Reads the helper's current status instead of relying on the event alone, then
                // downgrades it if the event says disconnected.
                var s = reachabilityHelper.InternetConnectionStatus;

                if (s != NetworkStatus.NotReachable && !e.IsConnected)
                {
                    s = NetworkStatus.NotReachable;
                }

                Status = s;
            });
        }

        public NetworkStatus Status
        {
            get => status;
            private set
            {
                var oldStatus = status;
                status = value;
                // All writes happen on the main thread, so this compare-and-raise needs no lock;
                // assigning an equal value raises nothing.
                if (oldStatus != status)
                {
                    RaiseStatusChanged(oldStatus, value);
                }
            }
        }

        public event EventHandler<NetworkStatusChangedEventArgs> StatusChanged
        {
            add => weakEventManager.AddEventHandler(value);
            remove => weakEventManager.RemoveEventHandler(value);
        }

        void RaiseStatusChanged(NetworkStatus oldStatus, NetworkStatus newStatus)
        {
            logger.LogInformation("RaiseStatusChanged: Network Status Changed: {OldStatus} -> {NewStatus}", oldStatus, newStatus);
            var args = new NetworkStatusChangedEventArgs(oldStatus, newStatus);
            // The name must match the one the add accessor registered handlers under, which is the
            // event's own name.
            weakEventManager.RaiseEvent(nameof(StatusChanged), this, args);
        }
    }
}
