/*
 * A full-screen page for controlling video cast to a device. Its button handlers pass play/pause,
 * 10-second skips, mute and stop to the cast manager service resolved from the host's service
 * container, each for the device kind held in the bindable DeviceType. CloseAsync pops the page
 * from the main navigation page at most once, and only when the page is on that stack. Image load
 * errors are only logged.
 */
using System;
using System.Threading.Tasks;
using System.Linq;

using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ZendaNex.Model;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CastVideoControllerPage : ContentPage
    {
        /// <summary>
        /// What the rewind and forward buttons skip, as the cast notification does (10 s).
        /// </summary>
        private const double skipSeconds = 10;

        /// <summary>
        /// Resolved once, when the page is built; GetRequiredService throws if no implementation is
        /// registered, so construction fails with it.
        /// </summary>
        private readonly ICastManagerService castManagerService = Host.Services.GetRequiredService<ICastManagerService>();

        /// <summary>
        /// Set on the first CloseAsync call and never reset, so a second call (such as a double
        /// tap) does nothing, even before the first pop has finished.
        /// </summary>
        private bool isCloseRequested = false;

        #region Bindable

        public CastDeviceType DeviceType
        {
            get { return (CastDeviceType)GetValue(DeviceTypeProperty); }
            set { SetValue(DeviceTypeProperty, value); }
        }
        #endregion

        public CastVideoControllerPage()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);
        }

        async void closePage(object sender, EventArgs e)
        {
            await this.CloseAsync().ConfigureAwait(continueOnCapturedContext: false);
        }

        public async Task CloseAsync()
        {
            if (this.isCloseRequested == false)
            {
                this.isCloseRequested = true;

                // The pop is skipped when the main page is not a navigation controller or this
                // page is not on its stack, yet the flag stays set.
                if (Application.Current?.MainPage is INavigationPageController nav
                    && nav.Pages != null
                    && nav.Pages.Contains(this))
                {
                    await nav.PopAsyncInner(true, AppState.Sleeping)
                        .ConfigureAwait(continueOnCapturedContext: false);
                }
            }
        }

        async void playPause(object sender, EventArgs e)
        {
            await castManagerService.PlayPauseAsync(DeviceType).ConfigureAwait(true);
        }

        async void rewind(object sender, EventArgs e)
        {
            // DeviceType is read at tap time, so each tap acts on whatever device kind is bound
            // then.
            await castManagerService.Rewind(DeviceType, skipSeconds).ConfigureAwait(true);
        }

        async void fastForward(object sender, EventArgs e)
        {
            await castManagerService.FastForward(DeviceType, skipSeconds).ConfigureAwait(true);
        }

        void mute(object sender, EventArgs e)
        {
            // Not awaited, and no target state is passed, so the new mute state is left to the
            // service.
            castManagerService.SetIsMuted(DeviceType);
        }

        /// <summary>
        /// The page closes itself once the session has ended and the cast item is gone.
        /// </summary>
        async void stop(object sender, EventArgs e)
        {
            await castManagerService.EndSessionAsync(DeviceType, EndSessionType.StopCasting).ConfigureAwait(true);
        }

        void onMainImageError(object sender, FFImageLoading.Forms.CachedImageEvents.ErrorEventArgs e)
        {
            // The null-conditional operators mean missing args or exception log only the prefix
            // instead of throwing.
            Logger.Log("ERROR: CastVideoControllerPage.onMainImageError: " + e?.Exception?.Message);
        }
    }
}
