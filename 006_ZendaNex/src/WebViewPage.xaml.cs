/*
 * A full-screen page hosting a web view reports a nullable boolean result through a read-only
 * bindable property whose default binding mode writes to the source. Web view navigation and close
 * handlers are attached while the page is shown. A close request, or choosing Close on the offline
 * alert, stores the result and pops the page if it is still on top. A failed load of the current
 * URL while offline offers a retry.
 */
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebViewPage : ContentPage, INavigationPageCommands
    {
		/// <summary>
		/// GetRequiredService throws during construction if either service is not registered with
		/// Host.Services.
		/// </summary>
		private readonly IReachabilityHelper reachabilityHelperService = Host.Services.GetRequiredService<IReachabilityHelper>();
        private readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();

        /// <summary>
        /// Only code holding this key can set the value, so bindings can read Result but not write
        /// it.
        /// </summary>
        public static readonly BindablePropertyKey ResultPropertyKey = BindableProperty.CreateReadOnly(
			nameof(Result), typeof(bool?),
			typeof(WebViewPage), default(bool?),
			BindingMode.OneWayToSource);

        public static readonly BindableProperty ResultProperty = ResultPropertyKey.BindableProperty;

		public WebViewPage()
		{
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);
		}

        public ICommand PoppedCommand { get; set; }

        public bool? Result
        {
            get { return (bool?)GetValue(ResultProperty); }
            // Only closeAsync assigns this.
            private set { SetValue(ResultPropertyKey, value); }
        }

        private async void MainWebView_CloseRequested(object sender, bool? e)
        {
            await closeAsync(e).ConfigureAwait(false);
        }

        private void MainWebView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            if (e.Result == WebNavigationResult.Failure)
            {
                if (Uri.TryCreate(e?.Url, UriKind.Absolute, out Uri url))
                {
                    Logger.Log("WARNING: WebViewPage.MainWebView_Navigated: url = " + url.AbsoluteUri);
                    // Failures for any other URL than the web view's current one are only logged.
                    if (sender is CustomWebView webView && Uri.TryCreate(webView.Url, UriKind.Absolute, out Uri webViewUrl) && webViewUrl.Equals(url))
                    {
                        // The alert appears only if this page is on top and the device reports no
                        // internet connection.
                        if (Application.Current.MainPage is NavigationPage navigationPage && navigationPage.CurrentPage is WebViewPage && reachabilityHelperService.InternetConnectionStatus == NetworkStatus.NotReachable)
                        {
                            Device.BeginInvokeOnMainThread(async () => {
                                // ConfigureAwait(true) keeps Reload on the main thread that
                                // BeginInvokeOnMainThread started.
                                if (await alertViewService.ShowAlertAsync(StringResources.OfflineErrorTitle, StringResources.OfflineErrorMessage, StringResources.RetryAction, StringResources.CloseAction).ConfigureAwait(true))
                                {
                                    mainWebView.Reload();
                                }
                                else
                                {
                                    // A null result means the page closed without an answer.
                                    await closeAsync(null).ConfigureAwait(false);
                                }
                            });
                        }
                    }
                }
            }
        }

        async Task closeAsync(bool? result)
        {
            Result = result;

            // If another page is already on top, the result is stored but nothing is popped.
            if (Application.Current.MainPage is NavigationPage navigationPage && navigationPage.CurrentPage is WebViewPage)
            {
                mainWebView.IsVisible = false;
                await Navigation.PopAsync(false).ConfigureAwait(false);
            }
        }

        private void bindNavigationEvents()
        {
            mainWebView.Navigated += MainWebView_Navigated;
            mainWebView.CloseRequested += MainWebView_CloseRequested;
        }

        private void unbindNavigationEvents()
        {
            mainWebView.CloseRequested -= MainWebView_CloseRequested;
            mainWebView.Navigated -= MainWebView_Navigated;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Binding here and unbinding in OnDisappearing keeps a single subscription per
            // appearance.
            bindNavigationEvents();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            unbindNavigationEvents();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the back press; false lets the navigation page pop this
            // page.
            if (mainWebView.CanGoBack)
            {
                mainWebView.GoBackCommand?.Execute(null);
                return true;
            }

            return false;
        }
    }
}
