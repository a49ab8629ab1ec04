/*
 * Provides a Xamarin.Forms view where the user types a redemption code and submits it. A click
 * handler checks that the entry holds text and shows an alert if it is empty. Otherwise it passes
 * the partner and variant IDs from LaunchData, along with the code, to RedemptionController. A
 * definite true or false result clears the entry and goes to the bound Command. The IsLoading flag
 * is set around the whole attempt, so a repeated tap during a redemption is ignored.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RedeemCodeView : ContentView
    {
        #region Private Members

        /// <summary>
        /// Resolved from the Host service container when the view is constructed, and
        /// GetRequiredService throws if no IAlertView is registered there.
        /// </summary>
        private readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();

        #endregion

        #region Public Properties

        /// <summary>
        /// True only while runBusyTaskAsync is running a task; because the binding mode defaults to
        /// OneWayToSource, bindings push this busy state out to their source.
        /// </summary>
        public bool IsLoading
        {
            get { return (bool)GetValue(IsLoadingProperty); }
            set { SetValue(IsLoadingProperty, value); }
        }

        /// <summary>
        /// Executed with the redemption outcome as its parameter; if no command is bound, the
        /// outcome is dropped.
        /// </summary>
        public System.Windows.Input.ICommand Command
        {
            get { return (System.Windows.Input.ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public string PartnerName
        {
            get { return (string)GetValue(PartnerNameProperty); }
            set { SetValue(PartnerNameProperty, value); }
        }

        public string RedemptionCode
        {
            get { return (string)GetValue(RedemptionCodeProperty); }
            set { SetValue(RedemptionCodeProperty, value); }
        }

        #endregion

        #region Events

        /// <summary>
        /// Exceptions from the redemption call are not caught here: they pass through
        /// runBusyTaskAsync after IsLoading is reset and escape this async void handler.
        /// </summary>
        public async void RedeemCodeClicked(object sender, EventArgs args)
        {
            // Run task when not loading
            await runBusyTaskAsync(async () =>
            {
                // If redemption code is missing
                if (string.IsNullOrEmpty(txtRedemptionCode.Text))
                {
                    // Show missing redeem code error
                    await alertViewService.ShowAlertAsync(StringResources.RedeemTile, StringResources.RedeemCodeMissingErrorMessage, StringResources.OkAction, null).ConfigureAwait(false);
                    return;
                }

                // Redeem code
                bool? success = await RedemptionController.RedeemCodeAsync(LaunchData.PartnerID, LaunchData.VariantID, txtRedemptionCode.Text).ConfigureAwait(true);

                // If code redemption returned a result
                if (success != null)
                {
                    // A null result leaves the typed code in place and skips Command, so the user
                    // can retry the same code.
                    txtRedemptionCode.Text = string.Empty;

                    // Send result if command is set
                    Command?.Execute(success.Value);
                }
            }).ConfigureAwait(false);
        }

        #endregion

        #region Constructors

        public RedeemCodeView()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Acts as a re-entrancy guard: it returns false without invoking the task when IsLoading
        /// is already true, and returns true after the task finishes. For example, a second tap
        /// while the first redemption is still awaiting sees IsLoading true and does nothing.
        /// </summary>
        private async Task<bool> runBusyTaskAsync(Func<Task> task)
        {
            // If view is loading perform no action
            if (IsLoading)
                return false;

            IsLoading = true;

            try
            {
                // Invoke task
                await task().ConfigureAwait(true);
            }
            finally
            {
                // Runs even when the task throws, so a failed redemption never leaves the view
                // stuck as busy.
                IsLoading = false;
            }

            return true;
        }

        #endregion

        #region BindableProperties

        public static readonly BindableProperty IsLoadingProperty = BindableProperty.Create(nameof(IsLoading),
                                                                                            typeof(bool),
                                                                                            typeof(RedeemCodeView),
                                                                                            defaultValue: default(bool),
                                                                                            defaultBindingMode: BindingMode.OneWayToSource);

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command),
                                                                                          typeof(System.Windows.Input.ICommand),
                                                                                          typeof(RedeemCodeView));

        /// <summary>
        /// Falls back to a fixed default name when no value is set or bound.
        /// </summary>
        public static readonly BindableProperty PartnerNameProperty = BindableProperty.Create(nameof(PartnerName),
                                                                                          typeof(string),
                                                                                          typeof(RedeemCodeView),
                                                                                          defaultValue: "RenraDex");

        /// <summary>
        /// Has no default value, so it reads null until a value is set.
        /// </summary>
        public static readonly BindableProperty RedemptionCodeProperty = BindableProperty.Create(nameof(RedemptionCode),
                                                                                          typeof(string),
                                                                                          typeof(RedeemCodeView));

        #endregion
    }
}
