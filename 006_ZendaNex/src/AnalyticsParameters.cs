/*
 * Holds analytics parameter keys as string constants, each equal to its own identifier, for use as
 * keys in the Dictionary<string, object> that IAnalyticsEventTracker.LogCustomEvent accepts.
 */
namespace ZendaNex
{
    public static class AnalyticsParameters
    {
        public const string Count = "Count";
        public const string Name = "Name";
        public const string Device_Name = "Device_Name";
        public const string Device_Type = "Device_Type";
        public const string Product_ID = "Product_ID";
        public const string Partner_ID = "Partner_ID";
        public const string Variant_ID = "Variant_ID";
        public const string Offer_ID = "Offer_ID";

        public const string Stars = "Stars";
        public const string Account_Type = "Account_Type";

        // Purchasing
        public const string Product_Title = "Product_Title";
        /// <summary>
        /// Price_USD and Currency_Price keep a USD price apart from the local-currency price and
        /// its Currency_Code, matching the price, currencyCode and priceUSD arguments of
        /// LogCheckoutStart and LogPurchase.
        /// </summary>
        public const string Price_USD = "Price_USD";
        public const string Currency_Code = "Currency_Code";
        public const string Currency_Price = "Currency_Price";

        // Browsing
        public const string Browse_Path = "Browse_Path";

        // Settings
        public const string On = "On";

        // Download Option Range
        public const string Begin = "Begin";
        public const string End = "End";

        // Settings
        public const string Video_Quality = "Video_Quality";
        public const string Ad_Skip_Mode = "Ad_Skip_Mode";

        // Misc
        public const string Error = "Error";
        public const string Result = "Result";
        public const string Recording_ID = "Recording_ID";
        public const string Terms = "Terms";
        public const string Code = "Code";
        public const string Channel_ID = "Channel_ID";
        public const string Channel_Name = "Channel_Name";
        public const string Is_Valid = "Is_Valid";
        public const string Series = "Series";

        // Library Searches
        public const string Filter_Name = "Filter_Name";

        // Channel
        public const string Featured_ID = "Featured_ID";
        public const string Content_ID = "Content_ID";

        public const string Category_Name = "Category_Name";

        /// <summary>
        /// The two Iterable keys sit apart from the Misc _ID keys but follow the same naming form.
        /// </summary>
        public const string Iterable_Campaign_ID = "Iterable_Campaign_ID";
        public const string Iterable_Template_ID = "Iterable_Template_ID";
    }
}
