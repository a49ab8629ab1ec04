/*
 * Kinds of subscription URL, with LearnMore at zero, passed to ISubscriptionClient.GetUrlAsync.
 */
namespace ZendaNex
{
    public enum SubscriptionUrlType
    {
        LearnMore = 0,
        Upgrade,
        Cancel,
        Uncancel,
        Restart,
        Purchase
    }
}
