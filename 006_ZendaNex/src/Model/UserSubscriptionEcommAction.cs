namespace ZendaNex.Model
{
    /// <summary>
    /// What the subscription screen offers a user who buys on the web store; besides the store
    /// actions it can undo a pending cancel (Uncancel) or restart a locked plan. None (0) offers
    /// nothing.
    /// </summary>
    public enum UserSubscriptionEcommAction
    {
        None = 0,
        StartMyFreeTrial,
        StartMyPlanNow,
        SeePlans,
        SeePlansFancy,
        AddStorage,
        Upgrade,
        Uncancel,
        Restart
    }
}
