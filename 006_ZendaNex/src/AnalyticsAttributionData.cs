/*
 * Builds attribution data from a URL query string or from a key/value dictionary. The icid value
 * becomes the campaign ID and the itid value becomes the template ID.
 */
using System.Collections.Generic;

namespace ZendaNex
{
    public class AnalyticsAttributionData
    {
        public static AnalyticsAttributionData FromQueryString(string query)
        {
            return FromDictionary(StringTools.UrlQueryStringToDictionary(query));
        }

        public static AnalyticsAttributionData FromDictionary(Dictionary<string, string> dictionary)
        {
            // A null or empty dictionary gives null. Any other dictionary gives an object, with an
            // ID left null when its key is absent.
            if (dictionary == null || dictionary.Count == 0)
                return null;

            _ = dictionary.TryGetValue("icid", out string iterableCampaignID);
            _ = dictionary.TryGetValue("itid", out string iterableTemplateID);

            return new AnalyticsAttributionData
            {
                IterableCampaignID = iterableCampaignID,
                IterableTemplateID = iterableTemplateID
            };
        }

        public string IterableCampaignID { get; set; }
        public string IterableTemplateID { get; set; }
    }
}
