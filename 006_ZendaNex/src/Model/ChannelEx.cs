using System.Collections.ObjectModel;
using System.Linq;
using Newtonsoft.Json;

namespace ZendaNex.Model
{
    /// <summary>
    /// A channel with how it signs in: the credentials type and login metadata the server sends,
    /// and the user's LoginInfo kept on the device. The login flags are worked out from those two.
    /// </summary>
    public class ChannelEx : Channel
    {
        private ChannelLoginInfo loginInfo;
        private ChannelCredentialsType credentialsType;
        private ChannelLoginMetadata loginMetadata;
        private bool hasProfiles;

        [JsonProperty("IsDorlevikRoot")]
        private bool isDorlevikRoot;

        public string ShortName { get; set; }

        public bool IsSearchable { get; set; }

        public bool IsPersonalized { get; set; }

        public string SearchSuggestionUrl { get; set; }

        public ChannelSettingsMetadata SettingsMetadata { get; set; }

        /// <summary>
        /// The root of the combined channels view rather than a real provider.
        /// </summary>
        [JsonIgnore]
        public override bool IsDorlevikRoot => isDorlevikRoot;

        public bool HasProfiles
        {
            get { return hasProfiles; }
            set { SetField(ref hasProfiles, value); }
        }

        public ChannelCredentialsType CredentialsType
        {
            get { return credentialsType; }
            set
            {
                if (SetField(ref credentialsType, value))
                {
                    raiseLoginStateChanged();
                }
            }
        }

        public ChannelLoginMetadata LoginMetadata
        {
            get { return loginMetadata; }
            set
            {
                if (SetField(ref loginMetadata, value))
                {
                    raiseLoginStateChanged();
                }
            }
        }

        [JsonIgnore]
        public ChannelLoginInfo LoginInfo
        {
            get { return loginInfo; }
            set
            {
                if (SetField(ref loginInfo, value))
                {
                    raiseLoginStateChanged();
                }
            }
        }

        /// <summary>
        /// The optional settings the user filled in, one per name in SettingsMetadata.
        /// </summary>
        [JsonIgnore]
        public ObservableCollection<ExtendedOptionalSetting> SettingsInfo { get; set; } = new ObservableCollection<ExtendedOptionalSetting>();

        [JsonIgnore]
        public string MastheadUrl => LargeThumbnailMastheadUrl;

        [JsonIgnore]
        public bool IsWebViewLogin => LoginMetadata != null && LoginMetadata.WebViewMode != ChannelLoginWebViewMode.None;

        /// <summary>
        /// A web-view channel that needs a sign-in before browsing and has no session state yet.
        /// </summary>
        [JsonIgnore]
        public bool WebViewRequiresLogin => LoginMetadata?.WebViewMode == ChannelLoginWebViewMode.Required && string.IsNullOrEmpty(LoginInfo?.CachedState);

        [JsonIgnore]
        public bool SupportCableProviders =>
            CredentialsType == ChannelCredentialsType.UsernamePasswordServiceProvider ||
            CredentialsType == ChannelCredentialsType.UsernamePasswordServiceProviderOptional;

        [JsonIgnore]
        public bool NeedToLoadCableProviders => SupportCableProviders && (LoginInfo?.CableProviders == null || !LoginInfo.CableProviders.Any());

        /// <summary>
        /// The channel cannot be browsed without credentials of its type.
        /// </summary>
        [JsonIgnore]
        public bool LoginRequired
        {
            get
            {
                switch (CredentialsType)
                {
                    case ChannelCredentialsType.UsernamePassword:
                    case ChannelCredentialsType.UsernamePasswordServiceProvider:
                    case ChannelCredentialsType.ServiceProvider:
                    case ChannelCredentialsType.ZipCode:
                    case ChannelCredentialsType.UsernamePasswordPin:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// The channel needs a sign-in and has no validated one.
        /// </summary>
        [JsonIgnore]
        public bool RequiresLogin => LoginRequired && !(LoginInfo?.ValidationSuccessful ?? false);

        /// <summary>
        /// The channel needs a sign-in and the fields its type asks for are not filled.
        /// </summary>
        [JsonIgnore]
        public bool RequiredLoginInfoIsEmpty => LoginRequired && !HasCredentials;

        /// <summary>
        /// LoginInfo holds what the channel's credentials type asks for (a session state for a
        /// web-view sign-in).
        /// </summary>
        [JsonIgnore]
        public bool HasCredentials
        {
            get
            {
                var info = LoginInfo;
                if (info == null)
                    return false;

                if (IsWebViewLogin)
                    return !string.IsNullOrEmpty(info.CachedState);

                switch (CredentialsType)
                {
                    case ChannelCredentialsType.UsernamePassword:
                    case ChannelCredentialsType.UsernamePasswordOptional:
                        return filled(info.Username) && filled(info.Password);
                    case ChannelCredentialsType.UsernamePasswordServiceProvider:
                    case ChannelCredentialsType.UsernamePasswordServiceProviderOptional:
                        return filled(info.Username) && filled(info.Password) && filled(info.ProviderCode);
                    case ChannelCredentialsType.ServiceProvider:
                        return filled(info.ProviderCode);
                    case ChannelCredentialsType.ZipCode:
                        return filled(info.ZipCode);
                    case ChannelCredentialsType.UsernamePasswordPin:
                        return filled(info.Username) && filled(info.Password) && filled(info.PIN);
                    case ChannelCredentialsType.SettingsCollection:
                        return filled(info.SettingsOptional);
                    default:
                        return false;
                }
            }
        }

        private static bool filled(string value) => !string.IsNullOrWhiteSpace(value);

        private void raiseLoginStateChanged()
        {
            OnPropertyChanged(nameof(IsWebViewLogin));
            OnPropertyChanged(nameof(WebViewRequiresLogin));
            OnPropertyChanged(nameof(RequiresLogin));
            OnPropertyChanged(nameof(RequiredLoginInfoIsEmpty));
            OnPropertyChanged(nameof(HasCredentials));
            OnPropertyChanged(nameof(NeedToLoadCableProviders));
        }
    }
}
