namespace ZendaNex.Model
{
    /// <summary>
    /// What the subscription screen offers a user who buys through the device's store; None
    /// (0) offers nothing.
    /// </summary>
    public enum UserSubscriptionIAPAction
    {
        None = 0,
        StartMyFreeTrial,
        StartMyPlanNow,
        SeePlans,
        SeePlansFancy,
        AddStorage,
        Upgrade
    }
}
