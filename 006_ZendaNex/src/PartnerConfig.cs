/*
 * Settings that drive the registration and signup screens, read from JSON: feature switches,
 * texts, partner branding and an optional web-view target.
 */
using Newtonsoft.Json;

namespace ZendaNex
{
    public class PartnerConfig
    {
        /// <summary>
        /// Plain bools fall back to false when the JSON omits them.
        /// </summary>
        public bool RegisterUsesRedemptionCodes { get; set; }
        public bool RegisterUsesTrials { get; set; }
        public bool RegisterUsesAutomaticRedemptionCode { get; set; }
        public string RegisterTrialSignupAuthText { get; set; }
        public string RegisterTrialSignupEmailText { get; set; }
        public string RegisterShopCreditsSignupAuthText { get; set; }
        public string RegisterShopCreditsSignupEmailText { get; set; }
        public string RegisterShopPlansSignupAuthText { get; set; }
        public string RegisterShopPlansSignupEmailText { get; set; }
        public string RegisterQueueSignupAuthText { get; set; }
        public string RegisterQueueSignupEmailText { get; set; }
        public string RegisterOfferSignupAuthText { get; set; }
        public string RegisterOfferSignupEmailText { get; set; }
        public string PartnerName { get; set; }
        public string PartnerLogo { get; set; }
        public string RegisterWelcomeText { get; set; }
        public string RegisterWelcomeStartButtonText { get; set; }
        public string RegisterWelcomeAnimation { get; set; }
        public bool RegisterUsesWebView { get; set; }
        public string RegisterWebViewUrl { get; set; }
        /// <summary>
        /// Nullable, so a missing or null value stays null rather than 0.
        /// </summary>
        public long? RegisterWebViewWebLinkID { get; set; }

        /// <summary>
        /// With Populate and DefaultValue(true), Json.NET sets this to true when the JSON lacks the
        /// property. Without these attributes it would stay false. The same rule applies to the
        /// three social-login flags below.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [System.ComponentModel.DefaultValue(true)]
        public bool RegisterUsesFacebookSignup { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [System.ComponentModel.DefaultValue(true)]
        public bool RegisterUsesFacebookLogin { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [System.ComponentModel.DefaultValue(true)]
        public bool RegisterUsesAppleSignup { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [System.ComponentModel.DefaultValue(true)]
        public bool RegisterUsesAppleLogin { get; set; }

        /// <summary>
        /// This one has no default attribute, so a missing value reads as false, unlike the social
        /// flags above.
        /// </summary>
        public bool RegisterUsesLogin { get; set; }
        public string RegisterSignupAuthText { get; set; }
        public string RegisterLoginAuthText { get; set; }
        public string RegisterSignupEmailText { get; set; }
        public string RegisterLoginEmailText { get; set; }
    }
}
