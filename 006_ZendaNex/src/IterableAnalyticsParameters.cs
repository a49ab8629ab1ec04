/*
 * Holds the exact key strings campaignId and templateId as constants.
 */
namespace ZendaNex
{
    public static class IterableAnalyticsParameters
    {
        #region Attribution, Setup

        // Remote Notification/Deep Link metadata Keys
        public const string Campaign_ID = "campaignId";

        public const string Template_ID = "templateId";

        #endregion Attribution, Setup
    }
}
