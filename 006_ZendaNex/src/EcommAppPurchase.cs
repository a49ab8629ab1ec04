/*
 * Implements the in-app purchase contract for web-based e-commerce: product data comes from an
 * e-commerce client, and a purchase opens a URL from the subscription client in a web view. The
 * outcome is reported only through the ProductPurchased, TransactionFailed and Canceled events.
 * Capability flags report payments and subscriptions as always available, and the initialization,
 * synchronization and subscription-management members complete at once with no work.
 */
namespace ZendaNex
{
    using ZendaNex.Model;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Xamarin.Essentials;

    public class EcommAppPurchase : IInAppPurchaseEcomm
    {
        private readonly IDeviceInfo deviceInfoService;
        private readonly ISubscriptionClient subscriptionClient;
        private readonly IEcommClient ecommClient;

        public EcommAppPurchase(IDeviceInfo deviceInfoService, ISubscriptionClient subscriptionClient, IEcommClient ecommClient)
        {
            this.deviceInfoService = deviceInfoService;
            this.subscriptionClient = subscriptionClient;
            this.ecommClient = ecommClient;
        }

        #region IInAppPurchaseEcomm implementation

        public event EventHandler<IAPEventArgs> ProductPurchased;

        public event EventHandler<IAPEventArgs> TransactionFailed;

        /// <summary>
        /// The accessors discard subscriptions, so handlers added here are never invoked.
        /// </summary>
        public event EventHandler<IAPEventArgs> ValidationFailed
        {
            add { }
            remove { }
        }

        public event EventHandler<IAPEventArgs> Canceled;

        public ProductType ProductType
        {
            get { return ProductType.EComm; }
        }

        public bool CanMakePayments
        {
            get { return true; }
        }

        public bool CanMakeSubscriptions
        {
            get { return true; }
        }

        public string GetLastError()
        {
            return null;
        }

        public Task InitAsync()
        {
            return Task.CompletedTask;
        }

        public Task<bool> ManageSubscriptionsAsync()
        {
            return Task.FromResult(false);
        }

        /// <summary>
        /// Returns at once; the work runs later on the main thread, and callers must subscribe to
        /// the events to learn the result.
        /// </summary>
        public void PurchaseProduct(Product product)
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                var url = await subscriptionClient.GetUrlAsync(SubscriptionUrlType.Purchase, product.ProductIdentifier)
                                                            .ConfigureAwait(true);

                // A null or empty URL fails the purchase without opening any UI.
                if (string.IsNullOrEmpty(url))
                {
                    TransactionFailed?.Invoke(this, new IAPEventArgs { ProductIdentifier = product.ProductIdentifier, Error = StringResources.ProcessRequestErrorMessage });
                }
                else
                {
                    // The web control yields a nullable result: true raises ProductPurchased,
                    // false raises TransactionFailed with a generic failure message, and null
                    // raises Canceled.
                    var result = await deviceInfoService.OpenUrlInWebUIControlAsync(url).ConfigureAwait(true);
                    if (result != null)
                    {
                        if (result == true)
                        {
                            ProductPurchased?.Invoke(this, new IAPEventArgs { ProductIdentifier = product.ProductIdentifier });
                        }
                        else
                        {
                            TransactionFailed?.Invoke(this, new IAPEventArgs { ProductIdentifier = product.ProductIdentifier, Error = StringResources.FailedErrorMessage });
                        }
                    }
                    else
                    {
                        Canceled?.Invoke(this, new IAPEventArgs { ProductIdentifier = product.ProductIdentifier });
                    }
                }
            });
        }

        /// <summary>
        /// An empty ID list returns an empty list without calling the client, as does a null
        /// response or null Entries; otherwise each entry is converted with ToProduct in the
        /// client's order.
        /// </summary>
        public async Task<List<Product>> RequestProductDataAsync(List<string> productIDs)
        {
            if (productIDs.Any())
            {
                // ConfigureAwait(false) lets the mapping below run off the caller's context, which
                // it can because it touches no UI.
                var result = await ecommClient.GetAsync(productIDs).ConfigureAwait(false);
                if (result != null && result.Entries != null)
                {
                    return result.Entries.Select(x => x.ToProduct()).ToList();
                }
            }

            return new List<Product>();
        }

        public Task SynchronizeConsumableInfoAsync()
        {
            return Task.CompletedTask;
        }

        public void SynchronizeSubscriptionInfo()
        {
        }

        #endregion
    }
}
