/*
 * Offers an offline popup where the user can retry the connection or leave for the Main page.
 * Refresh turns the loading state on, then after one second checks reachability and the
 * connectivity service on the main thread. On success it sets Result to true, raises a
 * connectivity change and closes the popup; otherwise Result becomes false. Loading is tracked
 * with a counter, so overlapping retries keep it on until every check has finished.
 */
using System;
using System.Threading;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OfflinePopup : PopupBase
	{
        private bool isOfflineLoading;
        /// <summary>
        /// Number of retries whose check has not yet finished; IsOfflineLoading is true whenever it
        /// is nonzero.
        /// </summary>
        private int loadingOfflineCount;

        private readonly IReachabilityHelper reachabilityHelperService = Host.Services.GetRequiredService<IReachabilityHelper>();
        private readonly IConnectivityService connectivityService = Host.Services.GetRequiredService<IConnectivityService>();

        public OfflinePopup()
		{
			InitializeComponent();

            this.refreshButton?.RequestFocus(1000);
		}

        public bool IsOfflineLoading
        {
            get => this.isOfflineLoading;
            // True increments the counter and false decrements it only above zero, so surplus
            // falses never go negative. Two refreshes give 2, and one finished check leaves 1,
            // still loading. PropertyChanged fires only when the on or off state flips.
            set
            {
                var newLoadingCount = this.loadingOfflineCount;
                if (value)
                {
                    newLoadingCount = Interlocked.Increment(ref this.loadingOfflineCount);
                }
                else if (this.loadingOfflineCount > 0)
                {
                    newLoadingCount = Interlocked.Decrement(ref this.loadingOfflineCount);
                }

                var isLoading = newLoadingCount != 0;
                if (this.isOfflineLoading != isLoading)
                {
                    this.isOfflineLoading = isLoading;
                    OnPropertyChanged();
                }
            }
        }

        public override bool UseSafeAreaInsets => false;

        private async void closeClicked(object sender, EventArgs args)
        {
            this.Close();

            // Pops pages without animation until Main is on top, then closes any remaining popups.
            while (!((Application.Current.MainPage as NavigationPage)?.CurrentPage is Main))
            {
                await this.Navigation.PopAsync(false).ConfigureAwait(true);
            }

            await MessagingCenterManager.CloseAllPopupsAsync().ConfigureAwait(true);
        }

        private void refreshClicked(object sender, EventArgs args)
        {
            Logger.Log("INFO: OfflinePopup.refreshClicked");
            this.IsOfflineLoading = true;
            // Runs the check once, one second after the tap.
            Device.StartTimer(TimeSpan.FromSeconds(1), this.timerCallback);
        }

        private bool timerCallback()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                Logger.Log("INFO: OfflinePopup.timerCallback: start");
                // The async connectivity check runs only when reachability is not NotReachable.
                var isConnected =
                    this.reachabilityHelperService.InternetConnectionStatus != NetworkStatus.NotReachable &&
                    await this.connectivityService.CheckIfConnectedAsync(false, false).ConfigureAwait(true);

                this.IsOfflineLoading = false;

                Logger.Log($"INFO: OfflinePopup.timerCallback: connected={isConnected}, InternetConnectionStatus={this.reachabilityHelperService.InternetConnectionStatus}");
                if (isConnected)
                {
                    this.Result = true;
                    this.connectivityService.RaiseConnectivityChanged(true);
                    this.Close();
                    Logger.Log("INFO: OfflinePopup.timerCallback: The popup is closed");
                }
                else
                {
                    this.Result = false;
                }
            });

            // Returning false stops the timer after this first tick.
            return false;
        }
    }
}
