/*
 * Process-wide launch settings held in static properties. They start at PartnerID 1, VariantID 0,
 * no URL and no special offer, and Reset restores exactly those starting values.
 */
namespace ZendaNex
{
    public static class LaunchData
    {
        public static string LaunchUrl { get; set; }

        public const long PartnerIDDefault = 1L;
        public static long PartnerID { get; set; } = PartnerIDDefault;

        public const long VariantIDDefault = 0L;
        public static long VariantID { get; set; } = VariantIDDefault;

        public static long SpecialOfferID { get; set; }

        public static bool HasSpecialOffer { get; set; }

        public static void Reset()
        {
            PartnerID = PartnerIDDefault;
            VariantID = VariantIDDefault;
            LaunchUrl = null;
            SpecialOfferID = 0;
            HasSpecialOffer = false;
        }
    }
}
