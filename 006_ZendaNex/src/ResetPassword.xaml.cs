/*
 * Sends a password-reset request when clicked: checks the entered email, asks the account service
 * to reset it, shows a success or error alert, then runs the ResetComplete command. The work runs
 * inside runBusyTaskAsync, which raises IsLoading for its duration and ignores clicks while a
 * request is in progress.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
namespace ZendaNex
{
    public partial class ResetPassword : ContentView
    {
        /// <summary>
        /// Resolved when the view is constructed, so a missing service registration throws then.
        /// </summary>
        private readonly IAccountService accountService = Host.Services.GetRequiredService<IAccountService>();
        private readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();
        public ResetPassword()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OneWayToSource pushes the busy state out to the bound source; values set on the source
        /// never flow back into the view.
        /// </summary>
        public static readonly BindableProperty IsLoadingProperty =
            BindableProperty.Create(
                nameof(IsLoading),
                typeof(bool),
                typeof(ResetPassword),
                false, BindingMode.OneWayToSource);
        public bool IsLoading
        {
            get => (bool)GetValue(IsLoadingProperty);
            set => SetValue(IsLoadingProperty, value);
        }

        public static readonly BindableProperty ResetCompleteProperty =
           BindableProperty.Create(
               nameof(ResetComplete),
               typeof(ICommand),
               typeof(ResetPassword));
        public ICommand ResetComplete
        {
            get => (ICommand)GetValue(ResetCompleteProperty);
            set => SetValue(ResetCompleteProperty, value);
        }
        public static readonly BindableProperty EmailProperty =
           BindableProperty.Create(
               nameof(Email),
               typeof(string),
               typeof(ResetPassword),
               null, BindingMode.TwoWay);
        public string Email
        {
            get => (string)GetValue(EmailProperty);
            set => SetValue(EmailProperty, value);
        }

        public async void ResetClicked(object sender, EventArgs args)
        {

            // The result is discarded; false means a reset was already running and this click did
            // nothing.
            _ = await runBusyTaskAsync(async () =>
            {
                try
                {
                    if (string.IsNullOrEmpty(this.txtEmail.Text))
                    {
                        // Only this exception type is caught and shown as an alert; others, such
                        // as failures from ResetPasswordAsync, escape the async void handler.
                        throw new UserErrorMessageException(StringResources.ResetPasswordTitle, StringResources.LoginEmailErrorMessage);
                    }
                    await accountService.ResetPasswordAsync(txtEmail.Text).ConfigureAwait(true);
                    var message = string.Format(System.Globalization.CultureInfo.CurrentCulture, StringResources.ResetPasswordSuccessMessageFormat, txtEmail.Text);
                    await alertViewService.ShowAlertAsync(StringResources.ResetPasswordTitle, message, StringResources.OkAction).ConfigureAwait(true);
                    // Runs only after the success alert completes; the null check skips an unbound
                    // command.
                    ResetComplete?.Execute(null);
                }
                catch (UserErrorMessageException ex)
                {
                    await alertViewService.ShowAlertAsync(ex.Title, ex.Message, StringResources.OkAction).ConfigureAwait(true);
                }
            }).ConfigureAwait(false);
        }

        async Task<bool> runBusyTaskAsync(Func<Task> task)
        {
            if (IsLoading)
            {
                return false;
            }

            // Set before awaiting so an overlapping click sees true; the finally clears it even if
            // the task throws.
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
