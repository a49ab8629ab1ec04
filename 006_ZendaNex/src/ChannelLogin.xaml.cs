/*
 * A login form for one channel. When constructed it gets keyboard, alert, analytics and user store
 * services from Host.Services. DoLogin checks the username, password and, when shown, the provider
 * picker. It then copies the password into the channel's LoginInfo, calls the channel service and
 * raises LoginComplete with the result. When the provider picker's list or selection changes, the
 * two fields are filled with stored credentials, but only while allowTextFieldsChanging says the
 * user hasn't typed. saveSettings pairs entries with optional settings by placeholder text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// ChannelLogin is used to provide the user with a login form and validation required to log into a channel.
    /// </summary>
    [XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class ChannelLogin : ContentView
	{
        /// <summary>
        /// These are resolved once per instance. GetRequiredService throws if a service isn't
        /// registered, so a missing registration makes the constructor fail.
        /// </summary>
        private readonly IKeyboardHelper keyboardHelperService = Host.Services.GetRequiredService<IKeyboardHelper>();
        private readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();
        private readonly IAnalyticsEventTracker analyticsEventTrackerService = Host.Services.GetRequiredService<IAnalyticsEventTracker>();
        private readonly IUserStoreService userStoreService = Host.Services.GetRequiredService<IUserStoreService>();

        /// <summary>
        /// Fired when the user has completed the login
        /// </summary>
        public event EventHandler<bool> LoginComplete;

        /// <summary>
        /// Indicates if the text fields can change. It is set to true when the user has not entered anything
        /// to prevent overwriting potentially longer acidentally entered text with the prepopulated text.
        /// </summary>
        private bool allowTextFieldsChanging = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public ChannelLogin()
        {
            InitializeComponent();

            // Both fields share one handler, so any edit to either field recomputes the prefill
            // guard.
            reUserName.TextChanged += textChanged;
            rePassword.TextChanged += textChanged;

            // Keyboard visibility changes drive the tap-to-dismiss recognizers added and removed
            // below.
            keyboardHelperService.Changing += keyboardChanging;
        }

        /// <summary>
        /// Add views to the stacks that need gesture recognizers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void keyboardChanging(object sender, KeyboardHelperEventArgs e)
        {
            // One recognizer instance is attached to both stacks. On hide, Clear removes every
            // recognizer on those two stacks, not only this one.
            if (e.Visible)
            {
                var tapGestureRecognizer = new TapGestureRecognizer();
                // A single tap anywhere on either stack hides the keyboard through
                // dismissKeyboard.
                tapGestureRecognizer.Command = new Command(() => dismissKeyboard(this, EventArgs.Empty));
                tapGestureRecognizer.NumberOfTapsRequired = 1;

                mainStack.GestureRecognizers?.Add(tapGestureRecognizer);
                innerStack.GestureRecognizers?.Add(tapGestureRecognizer);
            }
            else
            {
                mainStack.GestureRecognizers?.Clear();
                innerStack.GestureRecognizers?.Clear();
            }
        }

        /// <summary>
        /// Checks if the username or the password changed. If it is changed, manually changing non-username or non-password text fields are halted.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void textChanged(object sender, TextChangedEventArgs e)
        {
            // The flag is true only when both fields are empty. For example, typing "a" as the
            // username makes it false, so later provider events leave the fields alone.
            allowTextFieldsChanging = string.IsNullOrEmpty(reUserName.Text) && string.IsNullOrEmpty(rePassword.Text);
        }

        /// <summary>
        /// Handles the event when the cable provider source changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void onBpProviderPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a change to the picker's ItemsSource triggers prefilling here; other property
            // changes are ignored.
            if (e.PropertyName == Picker.ItemsSourceProperty.PropertyName)
            {
                try
                {
                    var enteredCableProviders = userStoreService.GetEnteredCableProviders();

                    if (enteredCableProviders != null && enteredCableProviders.Count > 0)
                    {
                        // Reverse works in place, so the loop checks entered providers from the
                        // list's end first, and the first one that matches wins.
                        enteredCableProviders.Reverse();

                        var loginInfo = Channel?.LoginInfo;

                        // Prefilling is skipped once the channel's login has already validated.
                        if (loginInfo != null && !loginInfo.ValidationSuccessful)
                        {

                            var channelCableProviders = loginInfo.CableProviders;

                            if (channelCableProviders != null && channelCableProviders.Count > 0)
                            {

                                foreach (var ecp in enteredCableProviders)
                                {
                                    // A null Code or Name on either side throws inside this block,
                                    // and the empty catch then moves on to the next entered
                                    // provider.
                                    try
                                    {
                                        int idx = -1;

                                        for (int i = 0; i < channelCableProviders.Count; i++)
                                        {
                                            var ccp = channelCableProviders[i];
                                            // Only the channel's values are lowercased; stored
                                            // values are compared as they are. So channel code
                                            // "ABC" matches a stored "abc" but not a stored "ABC".
                                            // A stored entry with a blank username or password
                                            // never matches.
                                            if ((ccp.Code.ToLowerInvariant() == ecp.Code || ccp.Name.ToLowerInvariant() == ecp.Name) && (!string.IsNullOrWhiteSpace(ecp.UserName) && !string.IsNullOrWhiteSpace(ecp.Password)))
                                            {
                                                idx = i;
                                                break;
                                            }
                                        }

                                        // A match selects that provider in the picker and fills
                                        // both fields.
                                        if (idx > -1)
                                        {
                                            loginInfo.SelectedCableProviderIndex = idx;
                                            reUserName.Text = ecp.UserName;
                                            rePassword.Text = ecp.Password;
                                            // Setting the text raises textChanged, which clears
                                            // the flag because the fields are now non-empty.
                                            // Resetting it keeps prefilled values replaceable by a
                                            // later provider selection.
                                            allowTextFieldsChanging = true;
                                            break;
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }


                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged, and the form stays as it was.
                    Logger.Log("ERROR: ChannelLogin.onBpProviderPropertyChanged: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Dismiss the keyboard if the user taps the background area with the keyboard shown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        void dismissKeyboard(object sender, EventArgs args)
        {
            keyboardHelperService.Dismiss();
        }

        /// <summary>
        /// Save channel optional settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        void saveSettings(object sender, EventArgs args)
        {
            // The keyboard is hidden before the entries are read and saved.
            keyboardHelperService.Dismiss();

            // Settings are keyed by each entry's placeholder text. Two entries with the same
            // non-blank placeholder make Add throw ArgumentException, which this method does not
            // catch.
            var settings = new Dictionary<string, string>();

            var children = settingsWrapPanel.Children;
            if (children != null)
            {
                foreach (var child in children)
                {
                    // The search covers all RoundEntry descendants of each child of the wrap
                    // panel, not just its direct children.
                    var entries = VisualTreeHelper.FindVisualChildren<RoundEntry>(child, child);
                    if (entries != null)
                    {
                        foreach (var entry in entries)
                        {
                            var placeholder = entry.Placeholder;
                            if (!string.IsNullOrWhiteSpace(placeholder))
                            {
                                settings.Add(placeholder, entry.Text);
                            }
                        }
                    }
                }
            }

            // retrieve channel entity
            var ch = Channel;
            // Without a channel ID or settings list the method returns early, and LoginComplete is
            // not raised.
            if (string.IsNullOrWhiteSpace(ch?.ID))
            {
                Logger.Log("WARNING: ChannelLogin.saveSettings: Channel ID is null/empty");
                return;
            }

            var oss = ch.SettingsInfo;
            if (oss == null)
            {
                Logger.Log("WARNING: ChannelLogin.saveSettings: OptionalSettings is null");
                return;
            }

            foreach (var os in oss)
            {
                // Setting names are trimmed but placeholders are not, so a placeholder " Region"
                // would not match a setting named "Region".
                var trimmed = os.Name?.Trim();
                if (!string.IsNullOrWhiteSpace(trimmed)
                        && settings.TryGetValue(trimmed, out var value))
                {
                    // Blank values are stored as an empty string; others are trimmed, so "  42 "
                    // becomes "42".
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        value = string.Empty;
                    }
                    else
                    {
                        value = value.Trim();
                    }

                    // The in-memory setting changes only when the store reports that the write
                    // succeeded.
                    if (userStoreService.SetOptionalSetting(ch.ID, trimmed, value))
                    {
                        os.Value = value;
                    }
                }
            }

            // This reports true even if some settings failed to save or had no matching entry.
            LoginComplete?.Invoke(this, true);
        }

        /// <summary>
        /// Login to the channel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public async void DoLogin(object sender, EventArgs args)
        {
            // The click is logged before validation, so attempts that fail validation are counted
            // too.
            var channel = Channel;
            if (channel != null)
            {
                analyticsEventTrackerService.LogCustomEvent("Settings_Channels_Channel_Login_Clicked", new Dictionary<string, object>
                {
                    { "Channel_ID", channel.ID },
                    { "Channel_Name", channel.Name },
                });
            }

            keyboardHelperService.Dismiss();

            // Validation
            if (String.IsNullOrEmpty(reUserName.Text))
            {
                // Resuming on the captured context lets Focus run on the UI thread after the alert
                // closes.
                await alertViewService.ShowAlertAsync(StringResources.LoginErrorTitle, StringResources.ChannelLoginUsernameErrorMessage, StringResources.OkAction).ConfigureAwait(true);
                reUserName.Focus();
                return;
            }
            if (String.IsNullOrEmpty(rePassword.Text))
            {
                await alertViewService.ShowAlertAsync(StringResources.LoginErrorTitle, StringResources.LoginPasswordErrorMessage, StringResources.OkAction).ConfigureAwait(true);
                rePassword.Focus();
                return;
            }
            // A provider is required only while the provider grid is visible.
            if (bpProviderGrid.IsVisible && bpProvider.SelectedItem == null)
            {
                // Nothing touches the UI after this await, so the continuation context doesn't
                // matter.
                await alertViewService.ShowAlertAsync(StringResources.LoginErrorTitle, StringResources.ChannelLoginProviderErrorMessage, StringResources.OkAction).ConfigureAwait(false);
                return;
            }

            // Update password
            if (channel?.LoginInfo != null)
            {
                // Only the password is copied into LoginInfo here; the username field is not
                // written to it in this method.
                channel.LoginInfo.Password = rePassword.Text;
            }

            // Create and perform channel login
            var channelService = Host.Services.GetRequiredService<IChannelService>();
            // The service gets the channel even when it is null; the result is a bool that is
            // passed on to LoginComplete below.
            var loginResult = await channelService.PerformChannelLoginAsync(channel).ConfigureAwait(true);

            if (channel != null)
            {
                analyticsEventTrackerService.LogCustomEvent("Settings_Channels_Channel_Login_Completed", new Dictionary<string, object>
                {
                    { "Channel_ID", channel.ID },
                    { "Channel_Name", channel.Name },
                    { "Result", loginResult },
                });
            }

            // Listeners get the service's result, so a failed login is still reported as complete,
            // with false.
            LoginComplete?.Invoke(this, loginResult);
        }

        /// <summary>
        /// Set the username and the password to the ones entered (and stored) already if this is from an 
        /// already seen cable provider, and refresh the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void onBpProviderSelectedIndexChanged(object sender, EventArgs e)
        {
            // Once the user has typed into either field, selecting a provider no longer overwrites
            // their text.
            if (!allowTextFieldsChanging)
            {
                return;
            }

            try
            {
                var enteredCableProviders = userStoreService.GetEnteredCableProviders();

                if (enteredCableProviders != null && enteredCableProviders.Count > 0)
                {

                    var loginInfo = Channel?.LoginInfo;

                    if (loginInfo != null && !loginInfo.ValidationSuccessful)
                    {
                        // Both Code and Name must be non-blank before matching, because both are
                        // lowercased below.
                        var selectedCableProvider = loginInfo.SelectedCableProvider;

                        if (!string.IsNullOrWhiteSpace(selectedCableProvider?.Code) && !string.IsNullOrWhiteSpace(selectedCableProvider.Name))
                        {
                            var selectedCableProviderLowerCode = selectedCableProvider.Code.ToLowerInvariant();
                            var selectedCableProviderLowerName = selectedCableProvider.Name.ToLowerInvariant();

                            // Unlike the items-source handler, this takes the first stored
                            // provider in list order. The selected provider's lowercased code or
                            // name must equal the stored value exactly.
                            var matchedProvider = enteredCableProviders.FirstOrDefault(p => p.Code == selectedCableProviderLowerCode || p.Name == selectedCableProviderLowerName);

                            // A stored entry with a blank username or password is treated as no
                            // match.
                            if (matchedProvider != null && !string.IsNullOrWhiteSpace(matchedProvider.UserName) && !string.IsNullOrWhiteSpace(matchedProvider.Password))
                            {
                                reUserName.Text = matchedProvider.UserName;
                                rePassword.Text = matchedProvider.Password;
                                // The flag is reset after the assignments, for the same reason as
                                // in the items-source handler.
                                allowTextFieldsChanging = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: ChannelLogin.onBpProviderSelectedIndexChanged: " + ex.Message);
            }
        }

        /// <summary>
        /// Reads the bindable ChannelProperty and casts it to ChannelEx; all handlers above go
        /// through this each time instead of caching it.
        /// </summary>
        public ChannelEx Channel => (ChannelEx)GetValue(ChannelProperty);
    }
}
