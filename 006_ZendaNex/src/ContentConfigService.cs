/*
 * Provides CDS URLs built from a global config that is cached in memory for one day. It also keeps
 * two flags: whether the settings service uses the dev domain prefix, kept current through
 * DomainPrefixChanged, and whether any device locale ends in "_AU".
 */
using ZendaNex.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZendaNex
{
	public class ContentConfigService : IContentConfigService
	{
		static readonly TimeSpan GlobalConfigRefreshInterval = TimeSpan.FromDays(1);

        readonly IRestSettingsService restSettingsService;
		readonly IGlobalClient restGlobalClient;

		/// <summary>
		/// The config and its timestamp form the cache. A refetch that returns null leaves both
		/// unchanged, so the previous config is still served and the fetch is retried on the next
		/// call.
		/// </summary>
		DateTime globalConfigTimestamp;
		GlobalConfig globalConfig;

		public ContentConfigService(IDeviceInfo deviceInfoService, 
			IRestSettingsService restSettingsService,
			IGlobalClient restGlobalClient)
		{
			this.restSettingsService = restSettingsService;
			this.restGlobalClient = restGlobalClient;

			restSettingsService.DomainPrefixChanged += (sender, s) =>
			{
				IsOnDev = restSettingsService.IsOnDevDomainPrefix;
			};

			IsOnDev = restSettingsService.IsOnDevDomainPrefix;
			// A null locale list yields false through the comparison with true. For example,
			// "en_AU" matches but "en-AU" does not.
			IsLocaleAU = deviceInfoService.GetLocales()?.Any(x => x.EndsWith("_AU", StringComparison.OrdinalIgnoreCase)) == true;
		}

		public bool IsOnDev
		{
			get;
			private set;
		}

		public bool IsLocaleAU
		{
			get;
			private set;
		}

		async Task<GlobalConfig> getGlobalConfigAsync()
		{
			if (globalConfig == null ||
			    (DateTime.UtcNow - globalConfigTimestamp) > GlobalConfigRefreshInterval)
			{
				var newGlobalConfig = await restGlobalClient.GetConfigAsync().ConfigureAwait(false);
				if (newGlobalConfig != null)
				{
					Logger.Log("INFO: ContentConfigService.getGlobalConfigAsync: Global Config CDS Urls: " + (newGlobalConfig.CDSUrls != null ? string.Join(", ", newGlobalConfig.CDSUrls) : "<null>"));
					globalConfig = newGlobalConfig;
					globalConfigTimestamp = DateTime.UtcNow;
				}
			}

			return globalConfig;
		}

		public async Task<IEnumerable<string>> GetCDSUrlsAsync()
		{
			var currentGlobalConfig = await getGlobalConfigAsync().ConfigureAwait(false);
			if (currentGlobalConfig == null)
			{
				throw new ApplicationException("Unable to get a global config");
			}

			var cdsUrls = currentGlobalConfig.CDSUrls;
			if (cdsUrls == null)
			{
				throw new ApplicationException("Unable to get cds urls");
			}

			// Select is evaluated lazily, so BuildCDSUrlFromBase runs again each time the returned
			// sequence is enumerated.
			return cdsUrls.Select(cdsBaseUrl => restSettingsService.BuildCDSUrlFromBase(cdsBaseUrl));
		}
	}
}
