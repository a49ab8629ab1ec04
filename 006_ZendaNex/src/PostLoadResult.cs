/*
 * Carries the registration page flag, IDs, redemption code and user info gathered by a load.
 */
namespace ZendaNex
{
    public class PostLoadResult
    {
        public bool LoadedRegistrationPage { get; set; }
        public long LoadedPartnerID { get; set; }
        public long LoadedVariantID { get; set; }
        public string LoadedRedemptionCode { get; set; }
        public RegistrationUserInfo LoadedUserInfo { get; set; }
    }
}
