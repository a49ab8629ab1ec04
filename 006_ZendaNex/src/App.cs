using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using ZendaNex.Model;
using ZendaNex.ViewModel;

namespace ZendaNex
{
    /// <summary>
    /// The Forms application. The start builds the host (HostConfigurator) before the first use
    /// of Instance; the app then holds the styles in its resources, the Cloud view model as its binding
    /// context (inherited by every page) and a navigation page with Main at its root.
    /// </summary>
    public class App : Application, IAppBackgroundFetch
    {
        /// <summary>
        /// How often the foreground poll runs while the app is awake.
        /// </summary>
        private const int ForegroundPollSeconds = 30;

        private static App instance;

        /// <summary>
        /// The one application, created on first use.
        /// </summary>
        public static App Instance => instance ??= new App();

        /// <summary>
        /// The app's services as App.Host.Services, the same container as Host.Services.
        /// </summary>
        public static class Host
        {
            public static IServiceProvider Services => ZendaNex.Host.Services;
        }

        public App()
        {
            Resources = new ResourceDictionary();
            Resources.MergedDictionaries.Add(new Styles.Common());
            Resources.MergedDictionaries.Add(new Templates());

            BindingContext = new Cloud();

            MainPage = NavigationExtensions.CreateNavigationPage(new Main());
        }

        /// <summary>
        /// The start: the stored sign-in and its account first (queued ahead of the first section,
        /// as the channels' logins are the account e-mail's), then the first section as
        /// BackButtonHelper.PopToRoot chooses it (the Library on a TV, whose layout has no tab bar;
        /// Content, the channels, otherwise), the app awake and active for analytics, and the
        /// foreground poll's timer, which polls only while awake.
        /// </summary>
        protected override void OnStart()
        {
            ((Cloud)BindingContext).TaskQueue.Enqueue(() => Host.Services.GetRequiredService<IAccountService>().FetchAccountStatusAsync());
            ((Cloud)BindingContext).SelectedItem = DeviceInfoService.Instance.IsAndroidTV ? CloudItem.Library : CloudItem.Content;
            AppState.Sleeping = false;
            Host.Services.GetRequiredService<IAnalyticsEventTracker>().ActivateApp();
            Device.StartTimer(TimeSpan.FromSeconds(ForegroundPollSeconds), () =>
            {
                if (!AppState.Sleeping)
                {
                    pollAsync().LogExceptions();
                }

                return true;
            });
        }

        /// <summary>
        /// The app going to the background and coming back (also right after the start, as
        /// MainActivityBase resumes it then), kept in AppState.Sleeping and told to the services
        /// that follow it (IAppLifecycleService's Sleep and Resumed); coming back polls at once.
        /// </summary>
        protected override void OnSleep()
        {
            AppState.Sleeping = true;
            Host.Services.GetRequiredService<IAppLifecycleService>().RaiseSleep();
        }

        protected override void OnResume()
        {
            AppState.Sleeping = false;
            Host.Services.GetRequiredService<IAppLifecycleService>().RaiseResumed();
            pollAsync().LogExceptions();
        }

        /// <summary>
        /// The foreground poll: every section when a sign-in or a playback asked for it
        /// (PollingManager.NeedsFullUpdate, cleared here), otherwise the queue and, when it
        /// changed, what draws on it; signed out nothing, as Cloud.PollAsync polls only Content
        /// without an account.
        /// </summary>
        private Task pollAsync()
        {
            if (PollingManager.NeedsFullUpdate)
            {
                PollingManager.NeedsFullUpdate = false;
                return ((Cloud)BindingContext).PollAsync(false);
            }

            return ((Cloud)BindingContext).Account.SignedIn ? ((Cloud)BindingContext).QueuePollAsync() : Task.CompletedTask;
        }

        /// <summary>
        /// The background fetch: polls every section the way the foreground poll does, which
        /// also starts pending off-peak downloads. False when the poll failed.
        /// </summary>
        public async Task<bool> PerformFetchAsync()
        {
            try
            {
                await ((Cloud)BindingContext).PollAsync(false).ConfigureAwait(true);
                return true;
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: App.PerformFetchAsync: " + e);
                return false;
            }
        }
    }
}
