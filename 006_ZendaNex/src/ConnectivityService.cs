using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;

namespace ZendaNex
{
    public sealed class ConnectivityChangedEventArgs : EventArgs
    {
        public int ID { get; set; }
        public bool IsConnected { get; set; }
    }

    /// <summary>
    /// Tracks internet reachability by sending HEAD requests to a probe that answers 204, and
    /// raises ConnectivityChanged when the result flips.
    /// </summary>
    public sealed class ConnectivityService : IConnectivityService
    {
        // The probe's address is the setting App:ConnectivityCheckUrl, read at each probe.
        readonly IOptions<AppOptions> appOptions;
        string internetConnectionUrl => appOptions.Value.ConnectivityCheckUrl;

        INativeHttpClientHandler httpClientHandler;

        HttpClient googleConnection;
        HttpClient googleQuickConnection;
        int changeId;

        const double googleConnectTimeout = 10.0;
        const double googleQuickConnectTimeout = 5.0;

        /// <summary>
        /// Both flags start as true, so before the first probe the app is treated as online.
        /// </summary>
        bool isConnected = true;
        bool isGoogleConnected = true;

        SemaphoreSlim isConnectedSemaphore = new SemaphoreSlim(1, 1);
        SemaphoreSlim googleConnectedSemaphore = new SemaphoreSlim(1, 1);

        public ConnectivityService(INativeHttpClientHandler httpClientHandler, IUserAgent userAgentService, IOptions<AppOptions> appOptions)
        {
            this.httpClientHandler = httpClientHandler;
            this.appOptions = appOptions;

            // Two clients share one handler source but use different timeouts: 10 s for normal
            // checks, 5 s for quick ones.
            googleConnection = new HttpClient(httpClientHandler.GetInstance()) { MaxResponseContentBufferSize = int.MaxValue, Timeout = TimeSpan.FromSeconds(googleConnectTimeout) };
            googleQuickConnection = new HttpClient(httpClientHandler.GetInstance()) { MaxResponseContentBufferSize = int.MaxValue, Timeout = TimeSpan.FromSeconds(googleQuickConnectTimeout) };

            var userAgentString = userAgentService.GetUserAgent();
            googleConnection.DefaultRequestHeaders.Add("User-Agent", userAgentString);
            googleQuickConnection.DefaultRequestHeaders.Add("User-Agent", userAgentString);
        }

        public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        public async Task<bool> GetIsConnectedAsync()
        {
            await isConnectedSemaphore.WaitAsync().ConfigureAwait(continueOnCapturedContext: false);
            try
            {
                return isConnected;
            }
            finally
            {
                isConnectedSemaphore.Release();
            }
        }

        /// <summary>
        /// The lock covers only the state update; the event is raised after release so handlers can
        /// call GetIsConnectedAsync without deadlocking.
        /// </summary>
        async Task setIsConnectedAsync(bool newIsConnected, bool notify)
        {
            await isConnectedSemaphore.WaitAsync().ConfigureAwait(continueOnCapturedContext: false);
            var oldIsConnected = isConnected;
            var localChangeId = changeId;
            var isChanging = oldIsConnected != newIsConnected;
            try
            {
                if (isChanging)
                {
                    isConnected = newIsConnected;
                    // Incremented only when the value actually changes, so the ID in event args
                    // identifies each transition.
                    localChangeId = ++changeId;
                    Logger.Log($"INFO: ConnectivityManager: setIsConnectedAsync: id: {changeId} old: {oldIsConnected} new: {newIsConnected}");
                }
            }
            finally
            {
                isConnectedSemaphore.Release();
            }

            // A non-short-circuit & on bools; both operands are already evaluated, so the result
            // is the same as &&.
            if (isChanging & notify)
                ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs { ID = localChangeId, IsConnected = newIsConnected });
        }

        public async Task<bool> CheckIfConnectedAsync(bool quick, bool notify)
        {
            Logger.Log("INFO: ConnectivityManager.CheckIfConnectedAsync: Started");

            var googleConnected = await checkIfGoogleConnectedAsync(quick).ConfigureAwait(continueOnCapturedContext: false);
            await setIsConnectedAsync(googleConnected, notify).ConfigureAwait(false);

            Logger.Log("INFO: ConnectivityManager.CheckIfConnectedAsync: Ended");

            return googleConnected;
        }

        async Task<bool> checkIfGoogleConnectedAsync(bool quick)
        {
            Logger.Log("INFO: ConnectivityManager.checkIfGoogleConnectedAsync: Started");

            // If a probe is already running, this caller waits for it and reuses its result
            // instead of sending a second request.
            if (!await googleConnectedSemaphore.WaitAsync(0).ConfigureAwait(false))
            {
                await googleConnectedSemaphore.WaitAsync().ConfigureAwait(continueOnCapturedContext: false);
                try
                {
                    return isGoogleConnected;
                }
                finally
                {
                    Logger.Log("INFO: ConnectivityManager.checkIfGoogleConnectedAsync: Ended");
                    googleConnectedSemaphore.Release();
                }
            }

            try
            {
                Logger.Log("INFO: ConnectivityManager.checkIfGoogleConnectedAsync: making request");

                var client = googleConnection;
                if (quick)
                    client = googleQuickConnection;

                using (var requestMessage = new HttpRequestMessage(HttpMethod.Head, internetConnectionUrl))
                using (var response = await client.SendAsync(requestMessage).ConfigureAwait(false))
                {
                    // Any 2xx counts as connected; a timeout or network failure throws and is
                    // handled below.
                    isGoogleConnected = response != null && response.IsSuccessStatusCode;
                    if (!isGoogleConnected)
                    {
                        if (response != null)
                            Logger.Log($"INFO: ConnectivityManager.checkIfGoogleConnectedAsync: Not connected to Google. Status code: {response.StatusCode}");
                        else
                            Logger.Log($"INFO: ConnectivityManager.checkIfGoogleConnectedAsync: Not connected to Google. Response is empty");
                    }
                    else
                    {
                        Logger.Log($"INFO: ConnectivityManager.checkIfGoogleConnectedAsync: Connected to Google.");
                    }
                    return isGoogleConnected;
                }
            }
            catch(Exception e)
            {
                Logger.Log($"INFO: ConnectivityManager.checkIfGoogleConnectedAsync: Not connected to Google. Error info: {e}");

                // if app is suspending, it will appear as disconnected. Assume connected
                if (AppState.Sleeping)
                {
                    isGoogleConnected = true;
                    Logger.Log($"INFO: ConnectivityManager.checkIfGoogleConnectedAsync: Ignoring previous connection exception due to being in the background: {e}");
                }
                else
                {
                    isGoogleConnected = false;
                }

                return isGoogleConnected;
            }
            finally
            {
                googleConnectedSemaphore.Release();
                Logger.Log("INFO: ConnectivityManager.checkIfGoogleConnectedAsync: Ended");
            }
        }

        public void RaiseConnectivityChanged(bool isConnected)
        {
            // Reuses the current changeId without incrementing it and does not update isConnected,
            // so listeners may see a status that GetIsConnectedAsync doesn't report.
            ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs { ID = changeId, IsConnected = isConnected });
        }

        /// <summary>
        /// Disposes the clients before their handler; after this, any call that waits on a
        /// semaphore throws NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            if (googleQuickConnection != null)
            {
                googleQuickConnection.Dispose();
                googleQuickConnection = null;
            }

            if (googleConnection != null)
            {
                googleConnection.Dispose();
                googleConnection = null;
            }

            if (httpClientHandler != null)
            {
                httpClientHandler.Dispose();
                httpClientHandler = null;
            }

            if (isConnectedSemaphore != null)
            {
                isConnectedSemaphore.Dispose();
                isConnectedSemaphore = null;
            }

            if (googleConnectedSemaphore != null)
            {
                googleConnectedSemaphore.Dispose();
                googleConnectedSemaphore = null;
            }
        }
    }
}
