/*
 * Declares the store purchase flow: InitAsync, capability checks, product data lookup by ID, and
 * PurchaseProduct. PurchaseProduct returns nothing, so its outcomes arrive through the four
 * IAPEventArgs events, and GetLastError returns a string.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZendaNex.Model;

namespace ZendaNex
{
    public interface IInAppPurchase
    {
        Task InitAsync();
        ProductType ProductType { get; }

        bool CanMakePayments { get; }
        bool CanMakeSubscriptions { get; }
        Task SynchronizeConsumableInfoAsync();
        void SynchronizeSubscriptionInfo();
        Task<bool> ManageSubscriptionsAsync();
        Task<List<Product>> RequestProductDataAsync(List<string> productIDs);
        void PurchaseProduct(Product product);

        event EventHandler<IAPEventArgs> ProductPurchased, Canceled, TransactionFailed, ValidationFailed;

        string GetLastError();
    }
}
