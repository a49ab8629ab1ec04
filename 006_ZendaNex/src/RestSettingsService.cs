/*
 * Holds the REST domain prefix and application token, both persisted in shared settings, and the
 * three service URLs derived from them. The constructor loads both values and builds the URLs.
 * SetDomainPrefixAndAppToken stores new values, rebuilds the URLs, logs an analytics event, raises
 * DomainPrefixChanged and then ends the process. Subscribers are held by a weak event manager
 * under the event's name.
 */
using System;
using System.Globalization;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace ZendaNex
{
	public class RestSettingsService : IRestSettingsService
	{
		private const string devDomainPrefix = "dev-";
		private const string fenvavelRestUrlFormat = "{0}/api/v10/";
		private const string sharedSettingsApplicationToken = "RestService.ApplicationToken";
		private const string sharedSettingsDomainPrefix = "RestService.DomainPrefix";

		private readonly IOptions<AppOptions> appOptions;
		private readonly ILogger logger;
		private readonly ISharedSettings sharedSettingsService;
		private readonly IAnalyticsEventTracker analyticsEventTracker;
		private readonly WeakEventManager weakEventManager;

		private string domainPrefix;
		private string appToken;
		private string gblRestUrl;
		private string wsaRestUrl;
		private string ewsRestUrl;

		public RestSettingsService(IOptions<AppOptions> appOptions, ILogger<RestService> logger, ISharedSettings sharedSettingsService, IAnalyticsEventTracker analyticsEventTracker)
		{
			this.appOptions = appOptions;
			this.logger = logger;
			this.sharedSettingsService = sharedSettingsService;
			this.analyticsEventTracker = analyticsEventTracker;
			this.weakEventManager = new WeakEventManager();

			this.appToken = this.sharedSettingsService.GetStringValue(sharedSettingsApplicationToken);
			// A null prefix read here is formatted as empty in configureUrls.
			this.domainPrefix = this.sharedSettingsService.GetStringValue(sharedSettingsDomainPrefix);

			this.configureUrls();
		}

		#region IRestSettingsService

		public event EventHandler<RestDomainPrefixChangedEventArgs> DomainPrefixChanged
		{
			// This name string must match the one passed to RaiseEvent, or handlers added here are
			// never called.
			add { this.weakEventManager.AddEventHandler(value, "DomainPrefixChanged"); }
			remove { this.weakEventManager.RemoveEventHandler(value, "DomainPrefixChanged"); }
		}

		public string AppToken
		{
			get
			{
				return this.appToken;
			}
		}

		public string DomainPrefix
		{
			get
			{
				return this.domainPrefix;
			}
		}

		public bool IsOnDevDomainPrefix
		{
			get
			{
				// Exact, case-sensitive match against "dev-", so a null prefix is not dev.
				return (this.domainPrefix == devDomainPrefix);
			}
		}

		public string GBLRestUrl
		{
			get
			{
				return this.gblRestUrl;
			}
		}

		public string WSARestUrl
		{
			get
			{
				return this.wsaRestUrl;
			}
		}

		public string EWSRestUrl
		{
			get
			{
				return this.ewsRestUrl;
			}
		}

		public void SetDomainPrefixAndAppToken(string prefix, string token)
		{
			this.appToken = token;
			this.domainPrefix = prefix;
			this.sharedSettingsService.SetStringValue(sharedSettingsApplicationToken, token);
			this.sharedSettingsService.SetStringValue(sharedSettingsDomainPrefix, prefix);

			this.configureUrls();
			this.analyticsEventTracker.LogCustomEvent("App_Domain_Prefix_And_App_Token_Changed", null, false);

			// Handlers run synchronously before Environment.Exit(0) ends the process, so any work
			// they need must finish inside the handler. The new values are already persisted, so a
			// later constructor picks them up.
			this.weakEventManager.RaiseEvent(this, new RestDomainPrefixChangedEventArgs() { NewDomainPrefix = this.domainPrefix }, "DomainPrefixChanged");
			System.Environment.Exit(0);
		}

		public string BuildCDSUrlFromBase(string baseUrl)
		{
			// Appends the versioned API path to a base, so "base" becomes "base/api/v10/".
			return string.Format(CultureInfo.InvariantCulture, fenvavelRestUrlFormat, baseUrl);
		}

		#endregion IRestSettingsService

		#region Helper Methods

		private void configureUrls()
		{
			// Each app option format takes the prefix as argument {0}. With prefix "dev-" and a
			// format "{0}x", the result is "dev-x".
			this.gblRestUrl = string.Format(CultureInfo.InvariantCulture, this.appOptions.Value.GlobalRestUrlFormat, this.domainPrefix ?? string.Empty);
			this.wsaRestUrl = string.Format(CultureInfo.InvariantCulture, this.appOptions.Value.WebServicesRestUrlFormat, this.domainPrefix ?? string.Empty);
			this.ewsRestUrl = string.Format(CultureInfo.InvariantCulture, this.appOptions.Value.EcommRestUrlFormat, this.domainPrefix ?? string.Empty);

			// Only whether an app token is set is logged, not the token itself.
			this.logger.LogInformation("configureUrls: GBL: {Gbl}, WSA: {Wsa}, EWS: {Ews}, AT: {At}", this.gblRestUrl, this.wsaRestUrl, this.ewsRestUrl, !string.IsNullOrEmpty(this.appToken));
		}

		#endregion Helper Methods
	}
}
