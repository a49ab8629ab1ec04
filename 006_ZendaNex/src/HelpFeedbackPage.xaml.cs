/*
 * Shows a rating and feedback page whose stars are pre-lit from a count passed in, and sends that
 * count with the typed comment as a support request. While the page is visible, global keyboard
 * tracking is off and the page listens to the keyboard helper. A spacer view takes the keyboard's
 * height when it shows and collapses when it hides. Subscriptions are added on appearing and
 * removed on disappearing.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Microsoft.Extensions.DependencyInjection;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HelpFeedbackPage : ContentPage
    {
        /// <summary>
        /// Number of stars rated; it stays 0 unless the second constructor sets it, and sending
        /// needs it above 0.
        /// </summary>
        private int mRatedStarsCount;
        /// <summary>
        /// Cleared before a send and never set back, so later taps on send do nothing.
        /// </summary>
        private bool allowSupportRequest;
        private readonly IAccountService accountService = Host.Services.GetRequiredService<IAccountService>();
        private readonly IKeyboardHelper keyboardHelperService = Host.Services.GetRequiredService<IKeyboardHelper>();

        public HelpFeedbackPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            this.allowSupportRequest = true;
        }

        /// <summary>
        /// Chains to the default constructor so the star views exist before use. For 3, star0 to
        /// star2 get "star.png". A value above 5 lights no star but is still kept and sent.
        /// </summary>
        public HelpFeedbackPage(int aRatedStarsCount) : this()
        {
            mRatedStarsCount = aRatedStarsCount;

            if(mRatedStarsCount > 0)
            {
                var starButtons = new[] { this.star0, this.star1, this.star2, this.star3, this.star4 };
                if (mRatedStarsCount <= starButtons.Length)
                {
                    for (int i = 0; i < mRatedStarsCount; ++i)
                    {
                        starButtons[i].Source = "star.png";
                    }
                }
            }
        }

        /// <summary>
        /// The early return below skips the finally block, so the page stays open when a send is
        /// already under way.
        /// </summary>
        async void sendFeedback(object sender, EventArgs e)
        {
            if (!this.allowSupportRequest)
            {
                return;
            }

            try
            {
                // Sends nothing when no stars were rated or the comment is null, empty or
                // whitespace only.
                if (this.mRatedStarsCount <= 0 || String.IsNullOrWhiteSpace(this.editField.Text))
                {
                    return;
                }

                // Cleared before the await so a second tap during the send returns at the guard
                // above.
                this.allowSupportRequest = false;

                // The format gets the star count as argument 0 and the comment text as argument 1.
                var supportRequestContent = String.Format(CultureInfo.InvariantCulture, StringResources.SupportRequestRateAppFormat, mRatedStarsCount, this.editField.Text);
                await this.accountService.SendSupportRequestAsync(supportRequestContent, string.Empty).ConfigureAwait(true);

            }
            catch(Exception ex)
            {
                // A failed send is only logged, and the page still closes.
                Logger.Log("ERROR: HelpFeedbackPage.sendFeedback: " + ex.Message);
            }
            finally
            {
                // Runs on every path through the try, so an empty comment also closes the page
                // without sending.
                await this.Navigation.PopAsync(false).ConfigureAwait(false);
            }
        }

        async void cancel(object sender, EventArgs e)
        {
            await this.Navigation.PopAsync(false).ConfigureAwait(false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Disable UI keyboard tracking    
            AppState.KeyboardTrackingEnabled = false;

            this.keyboardHelperService.Shown += KeyboardHelperService_Shown;
            this.keyboardHelperService.Changing += KeyboadHelperService_Changing;
        }

        protected override void OnDisappearing()
        {
            // Enable UI keyboard tracking    
            AppState.KeyboardTrackingEnabled = true;

            this.keyboardHelperService.Shown -= KeyboardHelperService_Shown;
            this.keyboardHelperService.Changing -= KeyboadHelperService_Changing;

            base.OnDisappearing();
        }

        private void KeyboardHelperService_Shown(object sender, float keyboardHeight)
        {
            this.keyboardSeparator.HeightRequest = keyboardHeight;
            this.keyboardSeparator.IsVisible = true;
        }

        /// <summary>
        /// Only the hidden case is handled here, and the Shown event sets the height.
        /// </summary>
        private void KeyboadHelperService_Changing(object sender, KeyboardHelperEventArgs args)
        {
            if (!args.Visible)
            {
                this.keyboardSeparator.HeightRequest = 0;
                this.keyboardSeparator.IsVisible = false;
            }
        }
    }
}
