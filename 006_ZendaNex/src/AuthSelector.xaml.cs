/*
 * A sign-in selector offers email, Facebook and Apple options, and each click handler runs its
 * work through runBusyTaskAsync so that IsLoading blocks overlapping taps. The email option pushes
 * a signup or login page that shares this control's binding context, while Facebook and Apple call
 * the account service with the analytics user ID and launch data. The hosting page sets the
 * bindable flags, and IsLoading flows back to it. Analytics events are logged only on the signup
 * path, never for login.
 */
using System;
using System.Threading.Tasks;

using Microsoft.Extensions.DependencyInjection;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AuthSelector
    {
        /// <summary>
        /// Both services are resolved from Host.Services when the control is constructed, and
        /// GetRequiredService throws if either one is not registered.
        /// </summary>
        readonly IAccountService accountService = Host.Services.GetRequiredService<IAccountService>();
        readonly IAnalyticsEventTracker analyticsEventTrackerService = Host.Services.GetRequiredService<IAnalyticsEventTracker>();

        public AuthSelector()
        {
            InitializeComponent();
        }

        #region Bindable Properties

        /// <summary>
        /// With OneWayToSource, the control writes IsLoading and a binding pushes it out to the
        /// host, so the host can show progress but cannot drive the value.
        /// </summary>
        public static readonly BindableProperty IsLoadingProperty
            = BindableProperty.Create(nameof(IsLoading), typeof(bool), typeof(AuthSelector), default(bool),
                BindingMode.OneWayToSource);

        public bool IsLoading
        {
            get { return (bool)GetValue(IsLoadingProperty); }
            set { SetValue(IsLoadingProperty, value); }
        }

        /// <summary>
        /// This defaults to true, as UseFacebook and UseApple do, so each option stays on unless
        /// the host binds it to false.
        /// </summary>
        public static readonly BindableProperty UseEmailProperty
            = BindableProperty.Create(nameof(UseEmail), typeof(bool), typeof(AuthSelector), true,
                BindingMode.OneWay);

        public bool UseEmail
        {
            get { return (bool)GetValue(UseEmailProperty); }
            set { SetValue(UseEmailProperty, value); }
        }

        public static readonly BindableProperty UseFacebookProperty
            = BindableProperty.Create(nameof(UseFacebook), typeof(bool), typeof(AuthSelector), true,
                BindingMode.OneWay);

        public bool UseFacebook
        {
            get { return (bool)GetValue(UseFacebookProperty); }
            set { SetValue(UseFacebookProperty, value); }
        }

        public static readonly BindableProperty UseAppleProperty
            = BindableProperty.Create(nameof(UseApple), typeof(bool), typeof(AuthSelector), true,
                BindingMode.OneWay);

        public bool UseApple
        {
            get { return (bool)GetValue(UseAppleProperty); }
            set { SetValue(UseAppleProperty, value); }
        }

        public static readonly BindableProperty IsLoginProperty
            = BindableProperty.Create(nameof(IsLogin), typeof(bool), typeof(AuthSelector), false,
                BindingMode.OneWay);

        public bool IsLogin
        {
            get { return (bool)GetValue(IsLoginProperty); }
            set { SetValue(IsLoginProperty, value); }
        }

        public static readonly BindableProperty IsTrialFlowProperty
            = BindableProperty.Create(nameof(IsTrialFlow), typeof(bool), typeof(AuthSelector), false,
                BindingMode.OneWay);

        public bool IsTrialFlow
        {
            get { return (bool)GetValue(IsTrialFlowProperty); }
            set { SetValue(IsTrialFlowProperty, value); }
        }

        #endregion

        #region Click Handlers

        /// <summary>
        /// As an event handler this is async void, so nothing awaits it, and a false result from
        /// runBusyTaskAsync on a repeated tap is discarded.
        /// </summary>
        public async void SignInWithEmailClick(object sender, EventArgs args)
            => await runBusyTaskAsync(() =>
            {
                logEvent("Register_Trial_Sign_Up_Email_Clicked", "Register_Sign_Up_Email_Clicked");
                CustomNavigationPage page;
                // Only the signup page receives IsTrialFlow; the login page gets no flag.
                if (!IsLogin)
                {
                    page = new EmailSignup
                    {
                        IsTrialFlow = IsTrialFlow
                    };
                }
                else
                {
                    page = new EmailLogin();
                }

                // The pushed page shares this control's view model rather than getting its own.
                page.BindingContext = BindingContext;
                page.BackCommand = new Command(() => Application.Current.MainPage.Navigation.PopAsync(false));
                // The push task is returned, so IsLoading clears once the push completes, not when
                // the user leaves the new page.
                return Application.Current.MainPage.Navigation.PushAsync(page, false);
            }).ConfigureAwait(false);

        public async void SignInWithFacebookClick(object sender, EventArgs args)
            => await runBusyTaskAsync(() =>
            {
                logEvent("Register_Trial_Sign_Up_Facebook_Clicked", "Register_Sign_Up_Facebook_Clicked");
                // IsLogin is passed so that one service call covers both signing up and logging
                // in; Apple follows the same pattern.
                return accountService.SignUpWithFacebookAsync(IsLogin,
                    analyticsEventTrackerService.GetIterableUserID(), LaunchData.PartnerID, LaunchData.VariantID,
                    LaunchData.LaunchUrl);
            }).ConfigureAwait(false);

        public async void SignInWithAppleClick(object sender, EventArgs args)
            => await runBusyTaskAsync(() =>
            {
                logEvent("Register_Trial_Sign_Up_Apple_Clicked", "Register_Sign_Up_Apple_Clicked");
                return accountService.SignUpWithAppleAsync(IsLogin, analyticsEventTrackerService.GetIterableUserID(),
                    LaunchData.PartnerID, LaunchData.VariantID, LaunchData.LaunchUrl);
            }).ConfigureAwait(false);

        #endregion

        #region Utility Methods

        /// <summary>
        /// For example, with IsLogin false and IsTrialFlow true, the email click logs
        /// Register_Trial_Sign_Up_Email_Clicked. With IsLogin true, nothing is logged.
        /// </summary>
        void logEvent(string trialEvent, string nonTrialEvent)
        {
            if (!IsLogin)
            {
                analyticsEventTrackerService.LogCustomEvent(IsTrialFlow ? trialEvent : nonTrialEvent, null, false);
            }
        }

        /// <summary>
        /// The method returns false without running the task if one is already in progress, and
        /// true after a run completes.
        /// </summary>
        async Task<bool> runBusyTaskAsync(Func<Task> task)
        {
            if (IsLoading)
            {
                return false;
            }

            IsLoading = true;
            try
            {
                await task();
            }
            finally
            {
                // The finally block resets the flag even when the task throws, so a failed attempt
                // leaves the buttons usable and the exception still propagates.
                IsLoading = false;
            }

            return true;
        }

        #endregion
    }
}
