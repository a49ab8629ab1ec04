namespace ZendaNex.ViewModel
{
    /// <summary>
    /// How a register flow ended.
    /// </summary>
    public enum RegisterNewResult
    {
        Canceled,
        Skipped,
        AccountCreated,
        AccountCreatedTrial,
        AccountCreatedSpecialOfferTaken,
        TrialCreated,
        SpecialOfferTaken,
        NoOffers
    }
}
