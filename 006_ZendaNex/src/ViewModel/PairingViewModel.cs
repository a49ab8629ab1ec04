/*
 * Runs the device-pairing screen: it fetches a linking code, shows it, and polls about every three
 * seconds until the code is confirmed, fails or has been shown for more than 900 seconds.
 * requestCodeAsync fetches the code, restarts the stopwatch and arms a one-shot timer. Each tick
 * moves to the main thread, checks the code's age, asks the pairing client for an access token,
 * and once one arrives signs in and navigates to the root. A tick re-arms the timer at its end
 * unless it returned early, so each poll finishes before the next is scheduled, and isDisposed
 * stops re-arming after disposal.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using ZendaNex.Extensions;
using Microsoft.Extensions.DependencyInjection;

namespace ZendaNex.ViewModel
{
    public class PairingViewModel : ViewModelBase
    {
        private readonly IAccountService accountService = Host.Services.GetRequiredService<IAccountService>();
        private readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();
        private readonly IPairingClient pairingClient = Host.Services.GetRequiredService<IPairingClient>();

        /// <summary>
        /// Code lifetime in seconds, compared with the stopwatch's elapsed time on each tick.
        /// </summary>
        private const int maxCodeLifeTime = 900;

        private string linkingCode;
        private string codeText;
        private Timer codeTimer;
        private bool isDisposed;
        /// <summary>
        /// Restarted on each successful code fetch, so it measures the age of the code currently
        /// shown.
        /// </summary>
        private Stopwatch stopwatch = new Stopwatch();

        public AsyncCommand RequestCodeCommand { get; protected set; }

        public PairingViewModel()
        {
            RequestCodeCommand = new AsyncCommand(
                (p) => requestCodeAsync()
            );
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Set before the timer is disposed so a tick that is already running sees it after
                // its awaits and neither continues nor re-arms.
                isDisposed = true;
                disposeCodeTimer();
            }
            base.Dispose(disposing);
        }

        public string CodeText
        {
            get => codeText;
            set => SetField(ref codeText, value);
        }

        public override async Task InitAsync()
        {
            // The first code is fetched before base initialization runs.
            await requestCodeAsync().ConfigureAwait(true);
            await base.InitAsync().ConfigureAwait(false);
        }

        #region Requests

        private async Task requestCodeAsync()
        {
            // Polling for the previous code stops before a new one is requested.
            disposeCodeTimer();

            Logger.Log($"INFO: {nameof(PairingPage)}.{nameof(requestCodeAsync)}");

            CodeText = StringResources.PairingCodeFetching;
            // The fetching text stays visible for at least one second before the request is sent.
            await Task.Delay(TimeSpan.FromSeconds(1)).ConfigureAwait(true);
            try
            {
                linkingCode = await pairingClient.GetLinkingCodeAsync().ConfigureAwait(true);
            }
            catch (Exception e)
            {
                Logger.Log($"ERROR: {nameof(PairingPage)}.{nameof(requestCodeAsync)}: Failed - {e.Message}");
                linkingCode = null;
            }
            // An exception or a blank code leaves no timer running; only RequestCodeCommand or a
            // fresh InitAsync starts polling again.
            if (!string.IsNullOrWhiteSpace(linkingCode))
            {
                CodeText = linkingCode;
                stopwatch.Restart();
                initCodeTimer();
            }
            else
            {
                setFailedCode();
            }
        }

        #endregion

        private void setFailedCode()
        {
            disposeCodeTimer();
            CodeText = StringResources.PairingCodeError;
            // Polling stops and the code is cleared to empty, so no later validation uses the old
            // value.
            linkingCode = string.Empty;
        }

        #region Code Timer

        private void initCodeTimer()
        {
            if (isDisposed)
            {
                return;
            }

            Logger.Log($"INFO: {nameof(PairingPage)}.{nameof(initCodeTimer)}");
            disposeCodeTimer();

            // Due after 3000 ms with an infinite period, so the timer fires once; each tick arms a
            // new timer through the initCodeTimer call at its end.
            codeTimer = new Timer(
                (t) =>
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            if (stopwatch.Elapsed.TotalSeconds > maxCodeLifeTime)
                            {
                                Logger.Log(
                                    $"WARNING: {nameof(PairingPage)}.{nameof(initCodeTimer)}: Current code has expired.");
                                // After the user dismisses the alert, a new code is fetched; that
                                // fetch arms its own timer, so this tick returns without
                                // re-arming.
                                await alertViewService.ShowAlertAsync(StringResources.PairingCodeExpiredErrorTitle,
                                    StringResources.PairingCodeExpiredErrorMessage,
                                    StringResources.PairingGetNewCode).ConfigureAwait(true);
                                await requestCodeAsync().ConfigureAwait(false);
                                return;
                            }

                            string accessTokenResponse = await pairingClient.ValidateCodeAsync(linkingCode).ConfigureAwait(true);
                            if (isDisposed)
                            {
                                return;
                            }
                            // A blank token means the code is not confirmed yet, so the tick falls
                            // through and re-arms the timer.
                            if (!string.IsNullOrWhiteSpace(accessTokenResponse))
                            {
                                IsLoading = true;
                                try
                                {
                                    string error = await accountService.SignInWithTokenAsync(accessTokenResponse).ConfigureAwait(true);
                                    Logger.Log(
                                        $"INFO: {nameof(PairingPage)}.{nameof(initCodeTimer)}: Sign in process completed: error={error}");
                                    // A sign-in error stops polling and shows the error text;
                                    // success stops the timer before navigating away.
                                    if (!string.IsNullOrEmpty(error))
                                    {
                                        setFailedCode();
                                        return;
                                    }
                                    else
                                    {
                                        disposeCodeTimer();
                                        await Application.Current.MainPage.Navigation.PopToCurrentRootOrCreateNewRootAsync().ConfigureAwait(true);
                                        return;
                                    }
                                }
                                catch
                                {
                                    // An exception during sign-in ends polling without re-arming,
                                    // and the finally block still clears IsLoading.
                                    return;
                                }
                                finally
                                {
                                    IsLoading = false;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.Log($"ERROR: {nameof(PairingPage)}.{nameof(initCodeTimer)}: {e.Message}");
                        }

                        initCodeTimer();
                    });
                }, null, 3000, Timeout.Infinite);
        }

        private void disposeCodeTimer()
        {
            Logger.Log($"INFO: {nameof(PairingPage)}.{nameof(disposeCodeTimer)}");
            if (codeTimer != null)
            {
                // The timer is stopped before disposal so a queued tick does not fire again. A
                // callback already running re-arms it only until the view model is disposed.
                codeTimer.Change(Timeout.Infinite, Timeout.Infinite);
                codeTimer.Dispose();
                codeTimer = null;
            }
        }

        #endregion
    }
}
