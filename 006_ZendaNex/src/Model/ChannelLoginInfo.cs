using System.Collections.ObjectModel;
using Newtonsoft.Json;

namespace ZendaNex.Model
{
    /// <summary>
    /// A channel's sign-in as the app keeps it (stored as JSON per channel): the credentials plus
    /// the state of their validation, the chosen profile and the cable providers to pick from.
    /// Every change raises PropertyChanged, so the login forms can bind to it.
    /// </summary>
    public class ChannelLoginInfo : Credentials
    {
        private string username;
        private string password;
        private string providerCode;
        private string zipCode;
        private string affiliateURL;
        private string pIN;
        private string cachedState;
        private string verificationCode;
        private string settingsOptional;
        private bool validationSuccessful;
        private bool loginPerformed;
        private bool requiresValidation;
        private bool requiresVerification;
        private string interactiveMessage;
        private bool hideLoginInfoBar;
        private ChannelProfile preferredProfile;
        private ObservableCollection<ProviderCode> cableProviders;
        private int selectedCableProviderIndex = -1;

        public override string Username
        {
            get { return username; }
            set { SetField(ref username, value); }
        }

        public override string Password
        {
            get { return password; }
            set { SetField(ref password, value); }
        }

        public override string ProviderCode
        {
            get { return providerCode; }
            set { SetField(ref providerCode, value); }
        }

        public override string ZipCode
        {
            get { return zipCode; }
            set { SetField(ref zipCode, value); }
        }

        public override string AffiliateURL
        {
            get { return affiliateURL; }
            set { SetField(ref affiliateURL, value); }
        }

        public override string PIN
        {
            get { return pIN; }
            set { SetField(ref pIN, value); }
        }

        public override string CachedState
        {
            get { return cachedState; }
            set { SetField(ref cachedState, value); }
        }

        public override string VerificationCode
        {
            get { return verificationCode; }
            set { SetField(ref verificationCode, value); }
        }

        public override string SettingsOptional
        {
            get { return settingsOptional; }
            set { SetField(ref settingsOptional, value); }
        }

        /// <summary>
        /// The server accepted the credentials last time they were checked.
        /// </summary>
        public bool ValidationSuccessful
        {
            get { return validationSuccessful; }
            set { SetField(ref validationSuccessful, value); }
        }

        /// <summary>
        /// A sign-in was made with these credentials in this session.
        /// </summary>
        public bool LoginPerformed
        {
            get { return loginPerformed; }
            set { SetField(ref loginPerformed, value); }
        }

        /// <summary>
        /// The credentials must be checked again before browsing.
        /// </summary>
        public bool RequiresValidation
        {
            get { return requiresValidation; }
            set { SetField(ref requiresValidation, value); }
        }

        /// <summary>
        /// The server asked for a verification code to finish the sign-in.
        /// </summary>
        public bool RequiresVerification
        {
            get { return requiresVerification; }
            set { SetField(ref requiresVerification, value); }
        }

        /// <summary>
        /// What the server said to show the user during validation.
        /// </summary>
        public string InteractiveMessage
        {
            get { return interactiveMessage; }
            set { SetField(ref interactiveMessage, value); }
        }

        /// <summary>
        /// The user closed the bar that asks for a sign-in.
        /// </summary>
        public bool HideLoginInfoBar
        {
            get { return hideLoginInfoBar; }
            set { SetField(ref hideLoginInfoBar, value); }
        }

        /// <summary>
        /// The profile to browse with, on channels that have profiles.
        /// </summary>
        public ChannelProfile PreferredProfile
        {
            get { return preferredProfile; }
            set { SetField(ref preferredProfile, value); }
        }

        /// <summary>
        /// The cable providers the channel offers; not stored, loaded from the server when needed.
        /// </summary>
        [JsonIgnore]
        public ObservableCollection<ProviderCode> CableProviders
        {
            get { return cableProviders; }
            set
            {
                if (SetField(ref cableProviders, value))
                {
                    OnPropertyChanged(nameof(SelectedCableProvider));
                }
            }
        }

        /// <summary>
        /// Index of the chosen provider in CableProviders; -1 when none is chosen. Choosing one
        /// sets ProviderCode to its code.
        /// </summary>
        public int SelectedCableProviderIndex
        {
            get { return selectedCableProviderIndex; }
            set
            {
                if (SetField(ref selectedCableProviderIndex, value))
                {
                    var provider = SelectedCableProvider;
                    if (provider != null)
                    {
                        ProviderCode = provider.Code;
                    }
                    OnPropertyChanged(nameof(SelectedCableProvider));
                }
            }
        }

        [JsonIgnore]
        public ProviderCode SelectedCableProvider
        {
            get
            {
                if (cableProviders == null || selectedCableProviderIndex < 0 || selectedCableProviderIndex >= cableProviders.Count)
                {
                    return null;
                }

                return cableProviders[selectedCableProviderIndex];
            }
        }

        /// <summary>
        /// Forgets the credentials and the sign-in state; the cable provider list and the chosen
        /// profile stay.
        /// </summary>
        public void Clear()
        {
            Username = null;
            Password = null;
            ProviderCode = null;
            ZipCode = null;
            AffiliateURL = null;
            PIN = null;
            CachedState = null;
            VerificationCode = null;
            SettingsOptional = null;
            ValidationSuccessful = false;
            LoginPerformed = false;
            RequiresValidation = false;
            RequiresVerification = false;
            InteractiveMessage = null;
            SelectedCableProviderIndex = -1;
        }

        /// <summary>
        /// The plain credentials sent to the content server; null for null.
        /// </summary>
        public static Credentials ToCredentials(ChannelLoginInfo info)
        {
            if (info == null)
            {
                return null;
            }

            return new Credentials
            {
                Username = info.Username,
                Password = info.Password,
                ProviderCode = info.ProviderCode,
                ZipCode = info.ZipCode,
                AffiliateURL = info.AffiliateURL,
                PIN = info.PIN,
                CachedState = info.CachedState,
                VerificationCode = info.VerificationCode,
                SettingsOptional = info.SettingsOptional
            };
        }
    }
}
