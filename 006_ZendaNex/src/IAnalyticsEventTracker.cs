/*
 * Contract for sending analytics. LogCustomEvent has three overloads: name only, name with a
 * parameters dictionary, and name with a valueToSum and parameters. Typed calls cover checkout,
 * purchase, rating, registration and trial start, and every logging call takes optional
 * AnalyticsAttributionData and an addSearchAdAttribution flag. Other members return attribution
 * data as JSON strings, return device and Iterable user IDs, and update the identity link with a
 * completion callback.
 */
using System.Collections.Generic;

namespace ZendaNex
{
    public interface IAnalyticsEventTracker
    {
        void ActivateApp();

        void LogCustomEvent(string eventName, AnalyticsAttributionData attributionData = null, bool addSearchAdAttribution = false);
        void LogCustomEvent(string eventName, Dictionary<string, object> parameters, AnalyticsAttributionData attributionData = null, bool addSearchAdAttribution = false);
        void LogCustomEvent(string eventName, double valueToSum, Dictionary<string, object> parameters, AnalyticsAttributionData attributionData = null, bool addSearchAdAttribution = false);

        void LogCheckoutStart(string productTitle, string productId, double price, string currencyCode, double priceUSD, AnalyticsAttributionData attributionData = null, bool addSearchAdAttribution = false);
        void LogPurchase(string productTitle, string productId, double price, string currencyCode, double priceUSD, AnalyticsAttributionData attributionData = null, bool addSearchAdAttribution = false);
        void LogRating(double rating, AnalyticsAttributionData attributionData = null, bool addSearchAdAttribution = false);
        /// <summary>
        /// Only this method defaults addSearchAdAttribution to true; every other logging call
        /// defaults it to false.
        /// </summary>
        void LogRegistrationComplete(RestUserType userType, AnalyticsAttributionData attributionData = null, bool addSearchAdAttribution = true);
        void LogStartTrial(string productTitle, string productId, AnalyticsAttributionData attributionData = null, bool addSearchAdAttribution = false);

        string GetKochavaAttributionDataAsJsonString();
        string GetBranchAttributionDataAsJsonString();

        string GetDeviceID();
        string GetIterableUserID();
        void UpdateIdentityLink(long? accountID, string email, bool isDev, bool updateEmailAndUser, System.Action completionHandler);
        
    }
}
