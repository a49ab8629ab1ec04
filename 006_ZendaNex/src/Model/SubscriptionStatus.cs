namespace ZendaNex.Model
{
    /// <summary>
    /// A subscription's state; the account response carries it as its number.
    /// </summary>
    public enum SubscriptionStatus
    {
        Active = 0,
        PendingCancel,
        Suspended,
        SuspendedTerminated,
        Cancelled,
        CancelledTerminated
    }
}
