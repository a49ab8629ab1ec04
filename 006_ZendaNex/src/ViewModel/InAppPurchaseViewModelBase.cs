/*
 * Base view model for buying products through two purchase providers, the platform store and an
 * ecomm provider. InitAsync resolves both providers once; the product methods then fetch product
 * lists from the server through productClient, ask the chosen provider for store data, and merge
 * the two lists. PurchaseProduct records the product in progress, subscribes to both providers and
 * starts the purchase. Whichever outcome event arrives unsubscribes both providers, clears
 * IsLoading, logs analytics for the recorded product and re-raises the event to subscribers.
 * InitAsync must have resolved both providers before the init, product-data or purchase methods
 * run, because those call the providers without null checks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;
using Xamarin.Forms;

namespace ZendaNex.ViewModel
{
    public abstract class InAppPurchaseViewModelBase : ViewModelBase
    {
        /// <summary>
        /// Occurs when a product has been purchased.
        /// </summary>
        public event EventHandler<IAPEventArgs> ProductPurchased;
        /// <summary>
        /// Occurs when a transaction has failed.
        /// </summary>
        public event EventHandler<IAPEventArgs> TransactionFailed;
        /// <summary>
        /// Occurs when validation has failed.
        /// </summary>
        public event EventHandler<IAPEventArgs> ValidationFailed;
        /// <summary>
        /// Occurs when a purchase has been canceled.
        /// </summary>
        public event EventHandler<IAPEventArgs> PurchaseCanceled;

        /// <summary>
        /// Resolved when the instance is constructed; GetRequiredService throws if a service is not
        /// registered, so construction fails when any of these four is missing.
        /// </summary>
        private readonly IAccountService accountService = Host.Services.GetRequiredService<IAccountService>();
        private readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();
        private readonly IAnalyticsEventTracker analyticsEventTrackerService = Host.Services.GetRequiredService<IAnalyticsEventTracker>();
        private readonly IProductClient productClient = Host.Services.GetRequiredService<IProductClient>();

        /// <summary>
        /// Volatile because InitAsync reads both fields outside the lock. GetService returns null
        /// for an unregistered service, so either field can stay null after InitAsync, which
        /// IsPurchaseAvailable and CanMakeSubscriptions report.
        /// </summary>
        private volatile IInAppPurchase inAppPurchase;
        private volatile IInAppPurchase ecommAppPurchase;

        /// <summary>
        /// State of the purchase in progress, written by PurchaseProduct. The raise methods and
        /// OnTrackPurchase read it, so a second PurchaseProduct call before the first completes
        /// overwrites it.
        /// </summary>
        private bool isTrialProduct;
        private Product productToPurchase;
        private AnalyticsAttributionData purchaseAttributionData;

        /// <summary>
        /// Guards the lazy resolution of the two providers in InitAsync.
        /// </summary>
        private object syncRoot = new object();

        /// <summary>
        /// Each call adds another subscription, so binding twice without an unbind in between would
        /// deliver every provider event to these handlers twice.
        /// </summary>
        private void bindEvents(IInAppPurchase iap)
        {
            iap.ProductPurchased += InAppPurchase_ProductPurchased;
            iap.TransactionFailed += InAppPurchase_TransactionFailed;
            iap.ValidationFailed += InAppPurchase_ValidationFailed;
            iap.Canceled += InAppPurchase_Canceled;
        }

        /// <summary>
        /// Removing a handler that is not attached does nothing, so the outcome methods can unbind
        /// both providers even though only one of them raised the event.
        /// </summary>
        private void unbindEvents(IInAppPurchase iap)
        {
            iap.ProductPurchased -= InAppPurchase_ProductPurchased;
            iap.TransactionFailed -= InAppPurchase_TransactionFailed;
            iap.ValidationFailed -= InAppPurchase_ValidationFailed;
            iap.Canceled -= InAppPurchase_Canceled;
        }

        #region Public Functions

        /// <summary>
        /// Double-checked resolution: the outer test skips the lock once both providers are set,
        /// and the inner tests stop a second thread from resolving again. Property change is raised
        /// only for the store provider because IsPurchaseAvailable and CanMakeSubscriptions depend
        /// on it alone.
        /// </summary>
        public override async Task InitAsync()
        {
            if (inAppPurchase == null || ecommAppPurchase == null)
            {
                lock (syncRoot)
                {
                    if (inAppPurchase == null)
                    {
                        inAppPurchase = Host.Services.GetService<IInAppPurchase>();
                        OnPropertyChanged(nameof(IsPurchaseAvailable));
                        OnPropertyChanged(nameof(CanMakeSubscriptions));
                    }
                    if (ecommAppPurchase == null)
                    {
                        ecommAppPurchase = Host.Services.GetService<IInAppPurchaseEcomm>();
                    }
                }
            }
            // The base initialization runs only after the providers are resolved.
            await base.InitAsync().ConfigureAwait(true);
        }

        /// <summary>
        /// Detaches the handlers and clears both fields, so later provider events no longer reach
        /// this instance and IsPurchaseAvailable becomes false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (inAppPurchase != null)
                {
                    unbindEvents(inAppPurchase);
                    inAppPurchase = null;
                }
                if (ecommAppPurchase != null)
                {
                    unbindEvents(ecommAppPurchase);
                    ecommAppPurchase = null;
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Async void handlers adapt the providers' events to the overridable Task methods.
        /// ConfigureAwait(true) resumes on the captured context, so IsLoading changes and alerts
        /// happen there.
        /// </summary>
        private async void InAppPurchase_ProductPurchased(object sender, IAPEventArgs args)
        {
            await OnProductPurchasedAsync(sender, args).ConfigureAwait(true);
        }

        private async void InAppPurchase_ValidationFailed(object sender, IAPEventArgs args)
        {
            await OnValidationFailedAsync(sender, args).ConfigureAwait(true);
        }

        private async void InAppPurchase_TransactionFailed(object sender, IAPEventArgs args)
        {
            await OnTransactionFailedAsync(sender, args).ConfigureAwait(true);
        }

        private async void InAppPurchase_Canceled(object sender, IAPEventArgs args)
        {
            await OnCanceledAsync(sender, args).ConfigureAwait(true);
        }

        /// <summary>
        /// Unbinding both providers first means one purchase yields one outcome. The account status
        /// fetch is awaited before the event is raised, so ProductPurchased fires only after that
        /// call completes, and not at all if it throws.
        /// </summary>
        protected virtual async Task OnProductPurchasedAsync(object sender, IAPEventArgs args)
        {
            unbindEvents(inAppPurchase);
            unbindEvents(ecommAppPurchase);

            IsLoading = false;

            await accountService.FetchAccountStatusAsync().ConfigureAwait(true);

            Logger.Log($"INFO: InAppPurchaseViewModelBase.OnProductPurchasedAsync: PID = {args.ProductIdentifier}");

            raiseProductPurchased(args);
        }

        /// <summary>
        /// The event is raised before the alert. An empty or null error falls back to
        /// IAPErrorUnknown, which is inserted into the validation message format.
        /// </summary>
        protected virtual Task OnValidationFailedAsync(object sender, IAPEventArgs args)
        {
            unbindEvents(inAppPurchase);
            unbindEvents(ecommAppPurchase);

            IsLoading = false;

            Logger.Log($"WARNING: InAppPurchaseViewModelBase.OnValidationFailedAsync: PID = {args.ProductIdentifier}, Error = {args.Error}");

            raiseValidationFailed(args);

            var error = !string.IsNullOrEmpty(args.Error) ? args.Error : StringResources.IAPErrorUnknown;
            var message = string.Format(CultureInfo.CurrentCulture, StringResources.IAPValidationErrorMessageFormat, error);

            return alertViewService.ShowAlertAsync(StringResources.GenericErrorTitle, message, StringResources.OkAction);
        }

        /// <summary>
        /// An alert appears only when the provider supplied error text; otherwise the method
        /// completes without user feedback beyond the raised event.
        /// </summary>
        protected virtual Task OnTransactionFailedAsync(object sender, IAPEventArgs args)
        {
            unbindEvents(inAppPurchase);
            unbindEvents(ecommAppPurchase);

            IsLoading = false;

            Logger.Log($"WARNING: InAppPurchaseViewModelBase.OnTransactionFailedAsync: PID = {args.ProductIdentifier}, LocalizedDescription = {args.Error}");

            raiseTransactionFailed(args);

            if (!string.IsNullOrEmpty(args.Error))
            {
                return alertViewService.ShowAlertAsync(StringResources.GenericErrorTitle, args.Error, StringResources.OkAction);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Cancellation is treated as a user choice: it is logged and re-raised, but no alert is
        /// shown.
        /// </summary>
        protected virtual Task OnCanceledAsync(object sender, IAPEventArgs args)
        {
            unbindEvents(inAppPurchase);
            unbindEvents(ecommAppPurchase);

            IsLoading = false;

            Logger.Log($"WARNING: InAppPurchaseViewModelBase.OnCanceledAsync: PID = {args.ProductIdentifier}, Error = {args.Error}");

            raisePurchaseCanceled(args);

            return Task.CompletedTask;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// False when no store provider was resolved, as well as when the provider reports false.
        /// </summary>
        public virtual bool CanMakeSubscriptions => inAppPurchase != null && inAppPurchase.CanMakeSubscriptions;

        /// <summary>
        /// Returns false without showing anything when no store provider is available.
        /// </summary>
        public Task<bool> ShowManageSubscriptionsPopupAsync()
        {
            return (inAppPurchase != null) ? inAppPurchase.ManageSubscriptionsAsync() : Task.FromResult(false);
        }

        #endregion

        #region Protected Functions

        protected bool IsPurchaseAvailable => inAppPurchase != null;

        /// <summary>
        /// Dereferences both providers, so InitAsync must have resolved both. Every
        /// RequestProductDataAsync call runs this initialization again.
        /// </summary>
        protected async Task InAppPurchaseInitAsync()
        {
            await inAppPurchase.InitAsync().ConfigureAwait(true);
            await ecommAppPurchase.InitAsync().ConfigureAwait(true);
        }

        /// <summary>
        /// Null when the server returns no collection or the collection has no entries.
        /// </summary>
        protected async Task<RecorderServiceProduct> GetServerProductAsync(string productID, bool useEcomm = false)
        {
            var products = await GetServerProductsAsync(new List<string> { productID }, useEcomm).ConfigureAwait(true);

            return products?.FirstOrDefault();
        }

        /// <summary>
        /// Ecomm requests always use ProductType.EComm; otherwise the store provider's own product
        /// type is used. Returns null when the client returns null.
        /// </summary>
        protected async Task<IEnumerable<RecorderServiceProduct>> GetServerProductsAsync(List<string> productIDs, bool useEcomm = false)
        {
            var products = await productClient.GetAsync(useEcomm ? ProductType.EComm : inAppPurchase.ProductType, productIDs.ToArray()).ConfigureAwait(true);

            return products?.Entries;
        }

        protected async Task<Product> RequestProductDataAsync(string productID, bool useEcomm = false)
        {
            var product = await RequestProductDataAsync(new List<string> { productID }, useEcomm).ConfigureAwait(true);

            return product?.FirstOrDefault();
        }

        /// <summary>
        /// Store data comes from the ecomm provider only when useEcomm is true, otherwise from the
        /// store provider.
        /// </summary>
        protected async Task<List<Product>> RequestProductDataAsync(List<string> productIDs, bool useEcomm = false)
        {
            await InAppPurchaseInitAsync().ConfigureAwait(true);

            return await (useEcomm ? ecommAppPurchase : inAppPurchase).RequestProductDataAsync(productIDs).ConfigureAwait(true);
        }

        /// <summary>
        /// The provider is picked from the collection itself: EComm type goes to the ecomm
        /// provider. A null collection sends an empty ID list to the store provider.
        /// </summary>
        protected Task<List<Product>> RequestProductDataAsync(RecorderServiceProductCollection products)
        {
            var productIDs = (products?.Entries != null) ? products.Entries.Select(p => p.ExternalPID).ToList() : new List<string>();

            return RequestProductDataAsync(productIDs, products?.ProductType == ProductType.EComm);
        }

        /// <summary>
        /// Gathers IDs only from the groups whose ProductType matches the chosen provider. For
        /// example, with EComm consumables and store subscriptions, useEcomm true sends only
        /// consumable IDs and false sends only subscription IDs. A null collection yields an empty
        /// list.
        /// </summary>
        protected Task<List<Product>> RequestProductDataAsync(RecorderServiceProductCollectionAll products, bool useEcomm = false)
        {
            var productIDs = new List<string>();
            if (products != null)
            {
                if (useEcomm)
                {
                    if (products.Consumables?.Entries != null && products.Consumables.ProductType == ProductType.EComm)
                    {
                        productIDs.AddRange(products.Consumables.Entries.Select(p => p.ExternalPID));
                    }
                    if (products.Subscriptions?.Entries != null && products.Subscriptions.ProductType == ProductType.EComm)
                    {
                        productIDs.AddRange(products.Subscriptions.Entries.Select(p => p.ExternalPID));
                    }
                    if (products.Trials?.Entries != null && products.Trials.ProductType == ProductType.EComm)
                    {
                        productIDs.AddRange(products.Trials.Entries.Select(p => p.ExternalPID));
                    }
                }
                else
                {
                    if (products.Consumables?.Entries != null && products.Consumables.ProductType != ProductType.EComm)
                    {
                        productIDs.AddRange(products.Consumables.Entries.Select(p => p.ExternalPID));
                    }
                    if (products.Subscriptions?.Entries != null && products.Subscriptions.ProductType != ProductType.EComm)
                    {
                        productIDs.AddRange(products.Subscriptions.Entries.Select(p => p.ExternalPID));
                    }
                    if (products.Trials?.Entries != null && products.Trials.ProductType != ProductType.EComm)
                    {
                        productIDs.AddRange(products.Trials.Entries.Select(p => p.ExternalPID));
                    }
                }
                // Removes IDs that appear in more than one group, so each is requested once.
                productIDs = productIDs.Distinct().ToList();
            }
            return RequestProductDataAsync(productIDs, useEcomm);
        }

        /// <summary>
        /// Mutates and returns the same store object. The server always overrides Title,
        /// Description and PriceUSD, while the store's localized text, credits, periods and
        /// capacity are kept and filled from the server only when empty or null.
        /// </summary>
        protected Product MergeProductData(RecorderServiceProduct serverProduct, Product storeProduct)
        {
            storeProduct.Title = serverProduct.Name;
            if (string.IsNullOrEmpty(storeProduct.LocalizedTitle))
                storeProduct.LocalizedTitle = serverProduct.Name;

            storeProduct.Description = serverProduct.Description;
            if (string.IsNullOrEmpty(storeProduct.LocalizedDescription))
                storeProduct.LocalizedDescription = serverProduct.Description;

            if (!storeProduct.Credits.HasValue)
                storeProduct.Credits = serverProduct.Credits;

            if (string.IsNullOrEmpty(storeProduct.TrialPeriod))
                storeProduct.TrialPeriod = serverProduct.TrialPeriod;
            if (!storeProduct.TrialCredits.HasValue)
                storeProduct.TrialCredits = serverProduct.TrialCredits;

            if (string.IsNullOrEmpty(storeProduct.SubscriptionPeriod))
                storeProduct.SubscriptionPeriod = serverProduct.SubscriptionPeriod;
            if (!storeProduct.SubscriptionCredits.HasValue)
                storeProduct.SubscriptionCredits = serverProduct.SubscriptionCredits;
            if (!storeProduct.SubscriptionStorageCapacity.HasValue)
                storeProduct.SubscriptionStorageCapacity = serverProduct.SubscriptionStorageCapacity;

            storeProduct.PriceUSD = serverProduct.Price;

            return storeProduct;
        }

        /// <summary>
        /// Store products are sorted by store price ascending and inner-joined on ProductIdentifier
        /// equal to ExternalPID, so store products without a server entry are dropped and the
        /// result keeps the price order.
        /// </summary>
        protected List<Product> MergeProductData(IEnumerable<RecorderServiceProduct> serverProducts, List<Product> storeProducts, out Product defaultProduct)
        {
            Product discoveredDefaultProduct = null;

            var mergedProducts = storeProducts
                                                       .OrderBy(p => p.Price)
                                                       .Join(serverProducts, p => p.ProductIdentifier, p => p.ExternalPID, (storeProduct, serverProduct) =>
                                                        {
                                                            storeProduct = MergeProductData(serverProduct, storeProduct);
                                                            if (serverProduct.Default)
                                                            {
                                                                // If several server entries are marked Default, the
                                                                // last one reached in price order wins, because this
                                                                // variable is overwritten.
                                                                discoveredDefaultProduct = storeProduct;
                                                                // Force back-end to be used if ever set to default even if there is a trial
                                                                storeProduct.MostPopular = true;
                                                            }
                                                            return storeProduct;
                                                        })
                                                       .ToList();

            // Without a server default, the cheapest merged product is the default. For example,
            // merged prices 4.99 and 9.99 with no default give the 4.99 product; an empty result
            // gives null.
            defaultProduct = discoveredDefaultProduct ?? mergedProducts.FirstOrDefault();

            return mergedProducts;
        }

        /// <summary>
        /// Both providers are bound whichever one makes the purchase, and every outcome handler
        /// unbinds both again.
        /// </summary>
        protected void PurchaseProduct(Product product, bool useEcomm, AnalyticsAttributionData attributionData)
        {
            bindEvents(ecommAppPurchase);
            bindEvents(inAppPurchase);

            try
            {
                // A user without a subscription counts as a trial buyer only if the product has a
                // trial period. In that case the checkout is logged with both prices as 0, and
                // isTrialProduct is kept for OnTrackPurchase.
                bool isNewUserWithAvailableTrial = accountService.UserInfo?.Subscription == null;
                isTrialProduct = isNewUserWithAvailableTrial && !string.IsNullOrEmpty(product.TrialPeriod);
                analyticsEventTrackerService.LogCheckoutStart(product.Title, product.ProductIdentifier, isTrialProduct ? 0 : product.Price, product.CurrencyCode, isTrialProduct ? 0 : product.PriceUSD, attributionData: attributionData);

                productToPurchase = product;
                purchaseAttributionData = attributionData;

                // IsLoading is set before the provider call so the outcome handlers, which clear
                // it, always run after it was set.
                IsLoading = true;
                (useEcomm ? ecommAppPurchase : inAppPurchase).PurchaseProduct(product);
            }
            catch
            {
                // A synchronous failure to start undoes the loading state and the bindings before
                // rethrowing, so a retry does not double-subscribe.
                IsLoading = false;
                unbindEvents(inAppPurchase);
                unbindEvents(ecommAppPurchase);
                throw;
            }
        }

        /// <summary>
        /// A null provider and a provider that cannot make payments both fail the check. The
        /// provider's last error is shown, with a generic contact-support message when it is empty.
        /// </summary>
        protected virtual async Task<bool> CheckCanMakePaymentsAsync(bool useEcomm = false)
        {
            if (useEcomm ? ecommAppPurchase?.CanMakePayments != true : inAppPurchase?.CanMakePayments != true)
            {
                var error = useEcomm ? ecommAppPurchase?.GetLastError() : inAppPurchase?.GetLastError();
                if (string.IsNullOrEmpty(error))
                {
                    error = StringResources.UnknownContactSupportErrorMessage;
                }

                await alertViewService.ShowAlertAsync(StringResources.GenericErrorTitle, error, StringResources.OkAction).ConfigureAwait(true);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reports 0 prices when the most recent PurchaseProduct call classified the purchase as a
        /// trial.
        /// </summary>
        protected virtual void OnTrackPurchase(Product product, AnalyticsAttributionData attributionData)
        {
            analyticsEventTrackerService.LogPurchase(product.Title, product.ProductIdentifier, isTrialProduct ? 0 : product.Price, product.CurrencyCode, isTrialProduct ? 0 : product.PriceUSD, attributionData: attributionData);
        }

        /// <summary>
        /// Custom analytics events record the product ID with the provider's error text, which may
        /// be null or empty.
        /// </summary>
        protected virtual void OnTrackTransactionFailed(Product product, string errorMessage)
        {
            analyticsEventTrackerService.LogCustomEvent("Purchasing_Transaction_Failed", new Dictionary<string, object>() { { "Product_ID", product.ProductIdentifier }, { "Error", errorMessage } });
        }

        protected virtual void OnTrackValidationFailed(Product product, string errorMessage)
        {
            analyticsEventTrackerService.LogCustomEvent("Purchasing_Validation_Failed", new Dictionary<string, object>() { { "Product_ID", product.ProductIdentifier }, { "Error", errorMessage } });
        }

        protected virtual void OnTrackPurchaseCanceled(Product product, string errorMessage)
        {
            analyticsEventTrackerService.LogCustomEvent("Purchasing_Purchase_Canceled", new Dictionary<string, object>() { { "Product_ID", product.ProductIdentifier }, { "Error", errorMessage } });
        }

        /// <summary>
        /// Tracking happens only when the outcome matches the product recorded by PurchaseProduct.
        /// Tracking exceptions are caught here so ProductPurchased is still raised; the other raise
        /// methods let such exceptions propagate.
        /// </summary>
        protected void raiseProductPurchased(IAPEventArgs args)
        {
            try
            {
                if (productToPurchase != null && productToPurchase.ProductIdentifier == args.ProductIdentifier)
                {
                    OnTrackPurchase(productToPurchase, purchaseAttributionData);
                }
            }
            catch (Exception e)
            {
                // Ignore any exception because this should never prevent the base event call from executing
                Logger.Log($"WARNING: InAppPurchaseViewModelBase.raiseProductPurchased: Exception tracking purchase event - {e.Message}");
            }

            // Raised whether or not the product ID matched, so subscribers also see purchases of
            // other products.
            ProductPurchased?.Invoke(this, args);
        }

        protected void raiseTransactionFailed(IAPEventArgs args)
        {
            // The failure is tracked only when it matches the recorded product ID, but the event
            // is raised in every case.
            if (productToPurchase != null && productToPurchase.ProductIdentifier == args.ProductIdentifier)
            {
                OnTrackTransactionFailed(productToPurchase, args.Error);
            }
            TransactionFailed?.Invoke(this, args);
        }

        protected void raiseValidationFailed(IAPEventArgs args)
        {
            // Validation failures follow the same rule: tracked only for the recorded product,
            // raised in every case.
            if (productToPurchase != null && productToPurchase.ProductIdentifier == args.ProductIdentifier)
            {
                OnTrackValidationFailed(productToPurchase, args.Error);
            }
            ValidationFailed?.Invoke(this, args);
        }

        protected void raisePurchaseCanceled(IAPEventArgs args)
        {
            // Cancellations follow the same rule: tracked only for the recorded product, raised in
            // every case.
            if (productToPurchase != null && productToPurchase.ProductIdentifier == args.ProductIdentifier)
            {
                OnTrackPurchaseCanceled(productToPurchase, args.Error);
            }
            PurchaseCanceled?.Invoke(this, args);
        }

        #endregion
    }
}
