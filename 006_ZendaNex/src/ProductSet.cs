using System;

namespace ZendaNex
{
    /// <summary>
    /// Which products a list offers. The narrower subscription sets include the Subscriptions
    /// bit, so (set &amp; Subscriptions) == Subscriptions tells a subscription list.
    /// </summary>
    [Flags]
    public enum ProductSet
    {
        Consumables = 1,
        Subscriptions = 2,
        /// <summary>
        /// Only plans above the current one.
        /// </summary>
        SubscriptionsHigher = Subscriptions | 4,
        /// <summary>
        /// Only plans that include storage.
        /// </summary>
        SubscriptionsStorage = Subscriptions | 8,
        SubscriptionsStorageHigher = SubscriptionsHigher | SubscriptionsStorage
    }
}
