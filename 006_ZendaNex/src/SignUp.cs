using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// The e-mail sign-up form: full name, e-mail, password and its confirmation, and the create
    /// button, which checks the fields and signs up through IAccountService. IsLoading is pushed
    /// out while the sign-up runs (OneWayToSource), as Login does.
    /// </summary>
    public class SignUp : ContentView
    {
        public static readonly BindableProperty IsLoadingProperty = BindableProperty.Create("IsLoading", typeof(bool), typeof(SignUp), false, BindingMode.OneWayToSource);

        public static readonly BindableProperty FullNameProperty = BindableProperty.Create("FullName", typeof(string), typeof(SignUp), default(string), BindingMode.TwoWay);

        public static readonly BindableProperty EmailProperty = BindableProperty.Create("Email", typeof(string), typeof(SignUp), default(string), BindingMode.TwoWay);

        public static readonly BindableProperty PasswordProperty = BindableProperty.Create("Password", typeof(string), typeof(SignUp), default(string), BindingMode.TwoWay);

        public static readonly BindableProperty ConfirmPasswordProperty = BindableProperty.Create("ConfirmPassword", typeof(string), typeof(SignUp), default(string), BindingMode.TwoWay);

        public static readonly BindableProperty IsTrialFlowProperty = BindableProperty.Create("IsTrialFlow", typeof(bool), typeof(SignUp), false);

        private readonly IAccountService accountService = Host.Services.GetRequiredService<IAccountService>();

        private readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();

        private readonly IAnalyticsEventTracker analyticsEventTrackerService = Host.Services.GetRequiredService<IAnalyticsEventTracker>();

        public SignUp()
        {
            var layout = new StackLayout { Spacing = 0, HorizontalOptions = LayoutOptions.FillAndExpand };

            layout.Children.Add(createEntry("txtFullName", StringResources.FullNamePlaceholder, TextContentType.Default, false, FullNameProperty, 1));
            layout.Children.Add(createEntry("txtEmail", StringResources.EmailPlaceholder, TextContentType.EmailAddress, false, EmailProperty, 2));
            layout.Children.Add(createEntry("txtPassword", StringResources.PasswordPlaceholder, TextContentType.NewPassword, true, PasswordProperty, 3));
            var confirm = createEntry("txtConfirmPassword", StringResources.ConfirmPasswordPlaceholder, TextContentType.NewPassword, true, ConfirmPasswordProperty, 4);
            ((RoundEntry)confirm).ReturnType = ReturnType.Done;
            ((RoundEntry)confirm).Completed += SignUpWithEmailClicked;
            layout.Children.Add(confirm);

            var button = new RegisterButton
            {
                AutomationId = "btnCreateAccount",
                HorizontalOptions = LayoutOptions.Center,
                Text = StringResources.CreateAccountAction,
                TextColor = Color.White,
                Margin = new Thickness(0, 20, 0, 0),
            };
            button.SetDynamicResource(StyleProperty, "LightShortCommonImagelessRegisterPageButton");
            button.Clicked += SignUpWithEmailClicked;
            layout.Children.Add(button);

            Content = layout;
        }

        public bool IsLoading
        {
            get { return (bool)GetValue(IsLoadingProperty); }
            set { SetValue(IsLoadingProperty, value); }
        }

        public string FullName
        {
            get { return (string)GetValue(FullNameProperty); }
            set { SetValue(FullNameProperty, value); }
        }

        public string Email
        {
            get { return (string)GetValue(EmailProperty); }
            set { SetValue(EmailProperty, value); }
        }

        public string Password
        {
            get { return (string)GetValue(PasswordProperty); }
            set { SetValue(PasswordProperty, value); }
        }

        public string ConfirmPassword
        {
            get { return (string)GetValue(ConfirmPasswordProperty); }
            set { SetValue(ConfirmPasswordProperty, value); }
        }

        /// <summary>
        /// Chooses the trial or the plain analytics event names.
        /// </summary>
        public bool IsTrialFlow
        {
            get { return (bool)GetValue(IsTrialFlowProperty); }
            set { SetValue(IsTrialFlowProperty, value); }
        }

        public async void SignUpWithEmailClicked(object sender, EventArgs args)
        {
            await runBusyTaskAsync(async () =>
            {
                analyticsEventTrackerService.LogCustomEvent(IsTrialFlow ? "Register_Trial_Sign_Up_Email_Clicked" : "Register_Sign_Up_Email_Clicked", null, false);

                string error = null;
                if (string.IsNullOrWhiteSpace(FullName))
                    error = StringResources.SignupNameErrorMessage;
                else if (string.IsNullOrWhiteSpace(Email))
                    error = StringResources.SignupEmailErrorMessage;
                else if (string.IsNullOrEmpty(Password))
                    error = StringResources.SignupPasswordErrorMessage;
                else if (string.IsNullOrEmpty(ConfirmPassword))
                    error = StringResources.SignupConfirmPasswordErrorMessage;
                else if (!string.Equals(Password, ConfirmPassword))
                    error = StringResources.SignupMismatchedPasswordErrorMessage;

                if (error != null)
                {
                    await alertViewService.ShowAlertAsync(StringResources.SignupErrorTitle, error, StringResources.OkAction).ConfigureAwait(true);
                    return;
                }

                await accountService.SignUpAsync(FullName.Trim(), Password, Email.Trim(), analyticsEventTrackerService.GetIterableUserID(), LaunchData.PartnerID, LaunchData.VariantID, LaunchData.LaunchUrl).ConfigureAwait(true);
            }).ConfigureAwait(false);
        }

        private View createEntry(string name, string placeholder, TextContentType contentType, bool isPassword, BindableProperty property, int tag)
        {
            var entry = new RoundEntry
            {
                AutomationId = name,
                Placeholder = placeholder,
                TextContentType = contentType,
                IsPassword = isPassword,
                ReturnType = ReturnType.Next,
                Tag = tag,
            };
            entry.SetDynamicResource(StyleProperty, "RegisterRoundEntry");
            entry.SetBinding(Entry.TextProperty, new Binding(property.PropertyName, BindingMode.TwoWay, source: this));
            return entry;
        }

        /// <summary>
        /// One sign-up at a time: a second tap while one runs does nothing.
        /// </summary>
        private async Task<bool> runBusyTaskAsync(Func<Task> task)
        {
            if (IsLoading)
            {
                return false;
            }

            IsLoading = true;

            try
            {
                await task().ConfigureAwait(true);
            }
            finally
            {
                IsLoading = false;
            }

            return true;
        }
    }
}
