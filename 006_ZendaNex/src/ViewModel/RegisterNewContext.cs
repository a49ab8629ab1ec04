namespace ZendaNex.ViewModel
{
    /// <summary>
    /// Where a sign-up was started from; it decides what follows the new account.
    /// </summary>
    public enum RegisterNewContext
    {
        Onboarding,
        Queue,
        ShopCredits,
        ShopPlans,
        Offer
    }
}
