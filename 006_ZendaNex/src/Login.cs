/*
 * A Xamarin.Forms login view that prefills its fields from the stored user account and signs the
 * user in. The constructor fills in the stored email. When that account also holds an auth token,
 * it fills the password with a placeholder string. On click, the handler compares the current
 * fields with those prefilled values to choose between token sign-in and credential sign-in. The
 * whole sign-in runs inside runBusyTaskAsync. That method holds IsLoading true for the duration
 * and refuses to start while a previous run is still going.
 */
namespace ZendaNex {
    using Microsoft.Extensions.DependencyInjection;
    using System;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using Xamarin.Forms;
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class Login : global::Xamarin.Forms.ContentView {
        
        /// <summary>
        /// OneWayToSource lets the view push its loading state out to whatever binds it; the
        /// binding source cannot set it.
        /// </summary>
        public static readonly BindableProperty IsLoadingProperty = BindableProperty.Create("IsLoading", typeof(bool), typeof(Login), false, BindingMode.OneWayToSource);
        
        public static readonly BindableProperty EmailProperty = BindableProperty.Create("Email", typeof(string), typeof(Login), default(string), BindingMode.TwoWay);
        
        public static readonly BindableProperty PasswordProperty = BindableProperty.Create("Password", typeof(string), typeof(Login), default(string), BindingMode.TwoWay);
        
        public static readonly BindableProperty ResetPasswordProperty = BindableProperty.Create("ResetPassword", typeof(ICommand), typeof(Login));
        
        /// <summary>
        /// Holds the email as prefilled at construction, or null if none was, so the click handler
        /// can tell whether the user edited it.
        /// </summary>
        private readonly string initialEmail;
        
        /// <summary>
        /// Holds the placeholder only when a stored token existed, otherwise null.
        /// </summary>
        private readonly string initialPassword;

        /// <summary>
        /// Resolved while the view is constructed; GetRequiredService throws if the service is not
        /// registered, so constructing Login would fail.
        /// </summary>
        private readonly IAccountService accountService = Host.Services.GetRequiredService<IAccountService>();

        private readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();

        private readonly IAnalyticsEventTracker analyticsEventTrackerService = Host.Services.GetRequiredService<IAnalyticsEventTracker>();

        private readonly IUserStoreService userStoreService = Host.Services.GetRequiredService<IUserStoreService>();
        
        public Login() {
            this.InitializeComponent();
            UserAccount userAccount = this.userStoreService.GetUserAccount();
            if ((userAccount != null)) {
                string email = userAccount.Email;
                if ((string.IsNullOrEmpty(email) == false)) {
                    this.Email = email;
                    this.initialEmail = email;
                    if ((string.IsNullOrEmpty(userAccount.AuthToken) == false)) {
                        // The placeholder stands in for the stored token; it is never sent as a
                        // password while both fields stay unchanged.
                        this.Password = StringResources.PasswordPlaceholder;
                        this.initialPassword = StringResources.PasswordPlaceholder;
                    }
                }
            }
        }
        
        public bool IsLoading {
            get {
                return (bool)this.GetValue(IsLoadingProperty);
            }
            set {
                this.SetValue(IsLoadingProperty, value);
            }
        }
        
        public string Email {
            get {
                return (string)this.GetValue(EmailProperty);
            }
            set {
                this.SetValue(EmailProperty, value);
            }
        }
        
        public string Password {
            get {
                return (string)this.GetValue(PasswordProperty);
            }
            set {
                this.SetValue(PasswordProperty, value);
            }
        }
        
        public ICommand ResetPassword {
            get {
                return (ICommand)this.GetValue(ResetPasswordProperty);
            }
            set {
                this.SetValue(ResetPasswordProperty, value);
            }
        }
        
        public async void SignInWithEmailClicked(object sender, EventArgs args) {
            await this.runBusyTaskAsync(async () => {
                    UserAccount userAccount = this.userStoreService.GetUserAccount();
                    // The token path runs only if email and password both equal their prefilled
                    // values and a stored token exists. Example: a stored email plus token, with
                    // fields untouched, goes to SignInWithTokenAsync. Editing the password then
                    // sends the typed credentials instead.
                    if (((string.Equals(this.initialEmail, this.Email) == false) 
                                || ((string.Equals(this.initialPassword, this.Password) == false) 
                                || string.IsNullOrEmpty(userAccount?.AuthToken)))) {
                        // Email is checked before password, so at most one alert is shown per
                        // click.
                        if (string.IsNullOrEmpty(this.Email)) {
                            await this.alertViewService.ShowAlertAsync(StringResources.LoginErrorTitle, StringResources.LoginEmailErrorMessage, StringResources.OkAction).ConfigureAwait(true);
                        }
                        else if (string.IsNullOrEmpty(this.Password)) {
                            await this.alertViewService.ShowAlertAsync(StringResources.LoginErrorTitle, StringResources.LoginPasswordErrorMessage, StringResources.OkAction).ConfigureAwait(true);
                        }
                        else {
                            await this.accountService.SignInAsync(this.Email, this.Password, this.analyticsEventTrackerService.GetIterableUserID(), LaunchData.PartnerID, LaunchData.VariantID).ConfigureAwait(true);
                        }
                    }
                    else {
                        await this.accountService.SignInWithTokenAsync(userAccount, true).ConfigureAwait(true);
                    }
                }).ConfigureAwait(false);
        }
        
        private async Task<bool> runBusyTaskAsync(Func<Task> task) {
            // A second click during a running sign-in returns false here without running the task.
            if (this.IsLoading) {
                return false;
            }

            this.IsLoading = true;

            try {
                await task().ConfigureAwait(true);
            } finally {
                this.IsLoading = false;
            }

            return true;
        }

        private void ShowHidePass(object sender, EventArgs e) {
            // Flips between masked and plain text on each call.
            this.txtPassword.IsPassword = !this.txtPassword.IsPassword;
            // Focus is requested on a later main-thread pass, and only when the entry does not
            // already have it.
            Device.BeginInvokeOnMainThread(delegate {
                if (!this.txtPassword.IsFocused)
                    this.txtPassword.Focus();
            });
        }
    }
}
