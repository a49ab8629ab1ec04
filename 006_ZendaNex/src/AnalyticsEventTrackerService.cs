/*
 * Base for platform analytics trackers. It fixes the event-logging surface and leaves device IDs,
 * app activation and the actual sending of events to subclasses. The convenience LogCustomEvent
 * overloads all feed into one abstract overload, and the protected log helpers write tagged lines
 * through the shared Logger. It keeps the event prefix from app options and a JSON platform
 * service, whose converters are used when serializing Branch referral data.
 */
using BranchXamarinSDK;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZendaNex
{
    public abstract class AnalyticsEventTrackerService : IAnalyticsEventTracker
    {
        private readonly IJsonPlatform jsonPlatformService;

        private readonly string eventPrefix;
        public string EventPrefix => eventPrefix;

        protected AnalyticsEventTrackerService(IOptions<AppOptions> appOptions, IJsonPlatform jsonPlatformService)
        {
            // A missing prefix becomes an empty string, so EventPrefix is never null.
            this.eventPrefix = appOptions.Value.EventPrefix ?? string.Empty;
            this.jsonPlatformService = jsonPlatformService;
        }

        public abstract void ActivateApp();

        public abstract string GetKochavaAttributionDataAsJsonString();

        /// <summary>
        /// Collects the first and last referring universal object, link properties and params from
        /// the Branch instance into one JSON object with six properties. A null instance, or any
        /// exception from Branch or from serialization, returns null instead of throwing.
        /// </summary>
        public string GetBranchAttributionDataAsJsonString()
        {
            try
            {
                var instance = Branch.GetInstance();
                if (instance != null)
                {
                    var firstObject = instance.GetFirstReferringBranchUniversalObject();
                    var lastObject = instance.GetLastReferringBranchUniversalObject();
                    var firstProps = instance.GetFirstReferringBranchLinkProperties();
                    var lastProps = instance.GetLastReferringBranchLinkProperties();
                    var firstParams = instance.GetFirstReferringParams();
                    var lastParams = instance.GetLastReferringParams();
                    return JsonConvert.SerializeObject(new
                    {
                        firstObject,
                        firstProps,
                        firstParams,
                        lastObject,
                        lastProps,
                        lastParams
                    }, jsonPlatformService?.Converters);
                }
            }
            catch
            {
            }
            return null;
        }

        public abstract string GetDeviceID();

        public abstract string GetIterableUserID();

        /// <summary>
        /// Both shorter overloads pass a valueToSum of 0.0, and this one also passes null
        /// parameters. A subclass therefore has to implement only the five-argument overload.
        /// </summary>
        public virtual void LogCustomEvent(string eventName, AnalyticsAttributionData attributionData = null, bool addSearchAdAttribution = false)
        {
            LogCustomEvent(eventName, 0.0, null, attributionData, addSearchAdAttribution);
        }

        public virtual void LogCustomEvent(string eventName, Dictionary<string, object> parameters, AnalyticsAttributionData attributionData = null, bool addSearchAdAttribution = false)
        {
            LogCustomEvent(eventName, 0.0, parameters, attributionData, addSearchAdAttribution);
        }

        public abstract void LogCustomEvent(string eventName, double valueToSum, Dictionary<string, object> parameters, AnalyticsAttributionData attributionData = null, bool addSearchAdAttribution = false);

        public abstract void LogCheckoutStart(string productTitle, string productId, double price, string currencyCode, double priceUSD, AnalyticsAttributionData attributionData = null, bool addSearchAdAttribution = false);

        public abstract void LogPurchase(string productTitle, string productId, double price, string currencyCode, double priceUSD, AnalyticsAttributionData attributionData = null, bool addSearchAdAttribution = false);

        public abstract void LogRating(double rating, AnalyticsAttributionData attributionData = null, bool addSearchAdAttribution = false);

        /// <summary>
        /// Unlike the other log methods, this one asks for search-ad attribution by default.
        /// </summary>
        public abstract void LogRegistrationComplete(RestUserType userType, AnalyticsAttributionData attributionData = null, bool addSearchAdAttribution = true);

        public abstract void LogStartTrial(string productTitle, string productId, AnalyticsAttributionData attributionData = null, bool addSearchAdAttribution = false);

        public abstract void UpdateIdentityLink(long? accountID, string email, bool isDev, bool updateEmailAndUser, Action completionHandler);

        /// <summary>
        /// CallerMemberName fills in caller with the calling member's name. For example,
        /// logException(e) inside LogPurchase writes "ERROR: EventTracker.LogPurchase: Exception -
        /// " followed by the message. Only the message is logged, not the stack trace.
        /// </summary>
        protected static void logException(Exception e, [CallerMemberName] string caller = "<Unknown>")
        {
            Logger.Log($"ERROR: EventTracker.{caller}: Exception - {e.Message}");
        }

        protected static void logError(string message, [CallerMemberName] string caller = "<Unknown>")
        {
            Logger.Log($"ERROR: EventTracker.{caller}: {message}");
        }

        protected static void logWarning(string message, [CallerMemberName] string caller = "<Unknown>")
        {
            Logger.Log($"WARNING: EventTracker.{caller}: {message}");
        }

        protected static void log(string message, [CallerMemberName] string caller = "<Unknown>")
        {
            Logger.Log($"INFO: EventTracker.{caller}: {message}");
        }
    }
}
