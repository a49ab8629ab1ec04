/*
 * Sells in-app products through the Google Play Billing client and reports each outcome through
 * four events. The billing connection is opened only when needed: every operation calls
 * ConnectAsync if the client is missing or disconnected, then checks again.
 * RequestProductDataAsync must run first, because it fills the SKU cache that purchasing and
 * purchase updates look up. PurchaseProduct starts a billing flow whose result arrives in
 * OnPurchasesUpdated. Each purchase is then sent to the receipt server and, only after the server
 * accepts it, consumed (one-time items) or acknowledged (subscriptions). The two Synchronize
 * methods repeat that step for purchases already owned, guarded by flags under syncRoot.
 */
using Android.BillingClient.Api;
using Android.Content;
using Android.OS;
using ZendaNex.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using static Android.BillingClient.Api.BillingClient;

namespace ZendaNex.Droid
{
    /// <summary>
    /// In app purchase class
    /// </summary>
    public sealed class InAppPurchase : IInAppPurchase
    {
        /// <summary>
        /// The sync methods put these codes in VerifyPurchaseResult.Code when the server accepted
        /// the receipt but the later Play store step failed. Callers compare against them to raise
        /// TransactionFailed instead of ValidationFailed.
        /// </summary>
        private const string                            ConsumeFailed       = "CONSUME_FAILED";
        private const string                            AcknowledgeFailed   = "ACKNOWLEDGE_FAILED";

        /// <summary>
        /// Receives the JSON receipt of every purchase before it is consumed or acknowledged. A
        /// null or unsuccessful response stops the purchase before the store step.
        /// </summary>
        private readonly IReceiptClient                 receiptClient;
        /// <summary>
        /// Written only by setLastErrorFromResponseCode, for purchase updates that end neither Ok
        /// nor UserCancelled, and read through GetLastError. It keeps its value until the next such
        /// update overwrites it.
        /// </summary>
        private string                                  lastError;
        /// <summary>
        /// Replaced on every ConnectAsync call. Only the setup-finished callback completes it, with
        /// true when the response code is Ok.
        /// </summary>
        private TaskCompletionSource<bool>              serviceConnectionTaskCompletion;
        /// <summary>
        /// Guarded by syncRoot. While a consumable sync pass is running, another call skips that
        /// pass instead of sending the same purchases to the server twice.
        /// </summary>
        private bool                                    syncingConsumables;
        /// <summary>
        /// Same role as syncingConsumables, for the subscription pass.
        /// </summary>
        private bool                                    syncingSubscriptions;
        /// <summary>
        /// SkuDetails keyed by SKU, filled by RequestProductDataAsync and never cleared.
        /// PurchaseProduct and OnPurchasesUpdated both need an entry. Without one the purchase ends
        /// in TransactionFailed, so product data must be requested before buying.
        /// </summary>
        private ConcurrentDictionary<string, SkuDetails> retrievedProducts;
        private readonly object                         syncRoot                = new object();

        #region Constructors

        /// <summary>
        /// In app purchase constructor
        /// </summary>
        public InAppPurchase(IReceiptClient receiptClient)
        {
            this.receiptClient                  = receiptClient;

            try
            {
                // Ends the billing connection when the main activity is destroyed. The next
                // operation reconnects through ConnectAsync.
                MainActivityBase.Destroy        += MainActivity_Destroy;

                retrievedProducts               = new ConcurrentDictionary<string, SkuDetails>();

                // A new instance still has IsConnected false, so InitAsync finishes at once
                // without disconnecting, and the discarded task cannot fault. No connection is
                // opened here.
                _ = InitAsync();

                // Sleep(0) only gives up the rest of the current thread's time slice.
                Thread.Sleep(0); // Suspends the current thread
            }

            catch (Exception e)
            {
                Logger.Log("ERROR: InAppPurchase: fail to initialize connection - " + e);
            }
        }
        #endregion


        #region Properties
        /// <summary>
        /// ConnectAsync replaces the client and builder and Disconnect nulls them. A null client
        /// counts as not connected in every check below.
        /// </summary>
        public BillingClient BillingClient { get; set; }
        public BillingClient.Builder BillingClientBuilder { get; set; }
        /// <summary>
        /// Becomes true only in the setup-finished callback with an Ok code. It becomes false in
        /// the disconnected callback and in Disconnect. Because the setter is public, outside code
        /// can change it too.
        /// </summary>
        public bool IsConnected { get; set; }
        #endregion

        #region Events
        /// <summary>
        /// Occurs when [product purchased].
        /// </summary>
        public event EventHandler<IAPEventArgs> ProductPurchased;

        /// <summary>
        /// Occurs when canceled
        /// </summary>
        public event EventHandler<IAPEventArgs> Canceled;

        /// <summary>
        /// Occurs when [transaction failed].
        /// </summary>
        public event EventHandler<IAPEventArgs> TransactionFailed;

        /// <summary>
        /// Occurs when [validation failed].
        /// </summary>
        public event EventHandler<IAPEventArgs> ValidationFailed;
        #endregion


        /// <summary>
        /// Initializes the asynchronous.
        /// </summary>
        public async Task InitAsync()
        {
            // Only tears down an existing connection and never connects. The await on a completed
            // task makes the method finish synchronously.
            if (IsConnected)
                Disconnect();

            await Task.CompletedTask;
        }

        /// <summary>
        /// Mains the activity destroy.
        /// </summary>
        private void MainActivity_Destroy()
        {
            // Runs on the activity's Destroy event. It does the same teardown as InitAsync.
            if (IsConnected)
                Disconnect();
        }


        /// <summary>
        /// Disconnect this instance.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                // The builder is disposed first, then the connection is ended and the client
                // disposed, and the flag is cleared last. An exception part way is logged and
                // swallowed, so the later steps are skipped.
                BillingClientBuilder?.Dispose();
                BillingClientBuilder = null;

                BillingClient?.EndConnection();
                BillingClient?.Dispose();
                BillingClient = null;

                IsConnected = false;
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: InAppPurchase.Disconnect: Unable to disconnect - " + e.Message);
            }
        }

        /// <summary>
        /// Connects this instance.
        /// </summary>
        private Task<bool> ConnectAsync()
        {
            // Building the client needs an Activity. Without a current one, a completed false task
            // is returned and every caller's second check throws "not connected".
            Android.App.Activity activity = Xamarin.Essentials.Platform.CurrentActivity;

            if (activity == null)
            {
                Logger.Log("WARNING: InAppPurchase.ConnectAsync: Billing Connect disallowed at this time as there is no current activity");
                return Task.FromResult(false);
            }

            Logger.Log("INFO: InAppPurchase.ConnectAsync: Billing Connecting");

            // OnPurchasesUpdated becomes the listener for every billing flow launched on this
            // client. EnablePendingPurchases is applied before Build.
            BillingClientBuilder                = BillingClient.NewBuilder(activity);
            BillingClientBuilder.SetListener(OnPurchasesUpdated);
            BillingClient                       = BillingClientBuilder.EnablePendingPurchases().Build();

            // Created before StartConnection so the setup callback always has a task to complete.
            serviceConnectionTaskCompletion     = new TaskCompletionSource<bool>();

            BillingClient.StartConnection(
                billingResult =>
                {
                    Logger.Log($"INFO: InAppPurchase.ConnectAsync: Billing Setup Finished: {billingResult.ResponseCode} - {billingResult.DebugMessage}");

                    // Both the connection flag and the awaited result come from this one response
                    // code. Any code other than Ok gives false.
                    IsConnected = (billingResult.ResponseCode == BillingResponseCode.Ok);
                    serviceConnectionTaskCompletion?.TrySetResult(IsConnected);
                },
                () =>
                {
                    Logger.Log("INFO: InAppPurchase.ConnectAsync: Billing Disconnected");
                    // This callback does not complete the task source. It only clears the flag, so
                    // the next operation builds a new client.
                    IsConnected                 = false;
                }
            );

            // The task stays pending until the setup-finished callback fires.
            return serviceConnectionTaskCompletion.Task;
        }

        /// <summary>
        /// Billing client callback for every finished flow; only the first purchase and its first
        /// SKU are handled. It is async void, so no caller can await it and results reach the app
        /// only through events. On Ok, the cached SkuDetails for the SKU picks the acknowledge path
        /// ("subs") or the consume path (anything else). On UserCancelled, Canceled is raised. Any
        /// other code sets lastError and raises TransactionFailed.
        /// </summary>
        public async void OnPurchasesUpdated(BillingResult billingResult, IList<Purchase> purchases)
        {
            Purchase purchase                   = null;

            if (purchases != null)
                purchase                        = purchases?.FirstOrDefault();

            if (billingResult.ResponseCode == BillingResponseCode.Ok)
            {
                Logger.Log($"INFO: InAppPurchase.OnPurchasesUpdated: Success: ");

                // With no purchase in the list this is null, and the cache lookup below is made
                // with a null key.
                string                  sku                     = purchase?.Skus?.FirstOrDefault();
                SkuDetails              retrievedProduct;

                retrievedProducts.TryGetValue(sku, out retrievedProduct);

                if (retrievedProduct == null)
                {
                    Logger.Log("ERROR: InAppPurchase.OnPurchasesUpdated: Unknown SkuDetails for sku " + sku);
                    RaiseTransactionFailed(sku, null);
                }

                else
                {
                    try
                    {
                        VerifyPurchaseResult    result;

                        // Any type other than "subs" is consumed, which lets a one-time product be
                        // bought again.
                        if (retrievedProduct.Type == "subs")
                            result          = await synchronizeSubscriptionPurchaseAsync(purchase).ConfigureAwait(true);
                        else
                            result          = await synchronizeConsumablePurchaseAsync(purchase).ConfigureAwait(true);

                        // Success raises ProductPurchased. ConsumeFailed or AcknowledgeFailed
                        // (server accepted, store step failed) raise TransactionFailed. Every
                        // other failure raises ValidationFailed. Example: the server answers
                        // Success false with its own error code; the sync method returns that
                        // code, which matches neither constant, so ValidationFailed is raised.
                        if (result.Success)
                            RaiseProductPurchased(sku);
                        else if (result.Code == ConsumeFailed || result.Code == AcknowledgeFailed)
                            RaiseTransactionFailed(sku, result.Error);
                        else
                            RaiseValidationFailed(sku, result.Error);
                    }

                    catch (Exception e)
                    {
                        Logger.Log("ERROR: InAppPurchase.OnPurchasesUpdated: " + e);
                        // An exception from the sync step ends as TransactionFailed with no error
                        // text.
                        RaiseTransactionFailed(sku, null);
                    }
                }
            }

            else if (billingResult.ResponseCode == BillingResponseCode.UserCancelled)
            {
                Logger.Log($"ERROR: InAppPurchase.OnPurchasesUpdated: Canceled");
                // Canceled carries neither a product identifier nor an error.
                RaiseCanceled(null,null);
            }
            else {
                // lastError is set before the event is raised, so handlers can read it through
                // GetLastError. Example: ItemUnavailable maps to
                // BillingItemUnavailableErrorMessage.
                setLastErrorFromResponseCode(billingResult.ResponseCode);
                Logger.Log("ERROR: InAppPurchase: OnPurchasesUpdated: Code: " + billingResult.ResponseCode.ToString() + " Sku: " + purchase?.Skus?.FirstOrDefault());
                // The SKU is only logged; the event is raised with a null product identifier.
                RaiseTransactionFailed(null, null);
            }
        }

        /// <summary>
        /// Async void, so its outcome is reported only through events. It connects when needed and
        /// requires the product's SkuDetails in the cache. For a one-time product it first reuses
        /// an owned purchase of the same SKU; otherwise it launches the billing flow, whose result
        /// arrives in OnPurchasesUpdated.
        /// </summary>
        public async void PurchaseProduct(Product product)
        {
            try
            {
                Logger.Log("INFO: InAppPurchase.PurchaseProduct: " + product?.ProductIdentifier);

                if (BillingClient == null || IsConnected == false)
                    await ConnectAsync().ConfigureAwait(true);

                if (BillingClient == null || IsConnected == false)
                    throw new ApplicationException("BillingClient is not connected");

                SkuDetails              storeProduct;

                // ProductIdentifier must match a SKU cached by RequestProductDataAsync. A null
                // product throws here, and the catch raises TransactionFailed with a null
                // identifier.
                retrievedProducts.TryGetValue(product.ProductIdentifier, out storeProduct);

                if (storeProduct == null)
                {
                    Logger.Log("WARNING: InAppPurchase.PurchaseProduct: retrievedProduct is null");

                    RaiseTransactionFailed(product?.ProductIdentifier, null);
                    return;
                }

                // One-time products only. An owned purchase of the same SKU is synced and consumed
                // instead of starting a new flow, and the outcome is raised from here.
                // Subscriptions go straight to the flow.
                if(storeProduct.Type == "inapp")
                {
                    using (var queryParams = QueryPurchasesParams.NewBuilder().SetProductType("inapp").Build())
                    {
                        var result          = await BillingClient.QueryPurchasesAsync(queryParams).ConfigureAwait(true);

                        // If the query fails or finds no purchase for this SKU, control falls
                        // through to the billing flow.
                        if (result.Result.ResponseCode == BillingResponseCode.Ok && result.Purchases != null)
                        {
                            Purchase    existingPurchase    = result.Purchases.FirstOrDefault(p => p.Skus?.FirstOrDefault() == storeProduct.Sku);

                            if(existingPurchase != null)
                            {
                                VerifyPurchaseResult    verifyResult    = await synchronizeConsumablePurchaseAsync(existingPurchase)
                                                                                    .ConfigureAwait(true);

                                // Only ConsumeFailed is routed to TransactionFailed here, because
                                // this path only consumes and never acknowledges.
                                if (verifyResult.Success)
                                    RaiseProductPurchased(storeProduct.Sku);
                                else if (verifyResult.Code == ConsumeFailed)
                                    RaiseTransactionFailed(storeProduct.Sku, verifyResult.Error);
                                else
                                    RaiseValidationFailed(storeProduct.Sku, verifyResult.Error);

                                return;
                            }
                        }
                    }
                }

                // The flow is built from the cached SkuDetails object, so it uses the details
                // fetched by the last product request.
                BillingFlowParams   billingFlowParams       = BillingFlowParams.NewBuilder().SetSkuDetails(storeProduct).Build();

                Android.App.Activity    activity            = Xamarin.Essentials.Platform.CurrentActivity;

                // With no current activity, no flow is launched and no event is raised.
                if (activity != null)
                {
                    BillingResult       billingResult       = BillingClient.LaunchBillingFlow(activity, billingFlowParams);

                    // Ok only means the flow started. The final result comes through
                    // OnPurchasesUpdated.
                    if (billingResult.ResponseCode != BillingResponseCode.Ok)
                    {
                        Logger.Log("ERROR: InAppPurchase.PurchaseProduct: LaunchBillingFlow Code: " + billingResult.ResponseCode.ToString() + " Sku: " + storeProduct.Sku);

                        RaiseTransactionFailed(product?.ProductIdentifier, null);
                    }
                }
            }

            catch (Exception e)
            {
                // Every exception, including a failed connection, ends as TransactionFailed with
                // the product identifier.
                Logger.Log("ERROR: InAppPurchase.PurchaseProduct: " + e);

                RaiseTransactionFailed(product?.ProductIdentifier, null);
            }
        }

        /// <summary>
        /// When we need to find out the products (in app purchases) we want to sell, we need to tell Google Play what we're
        /// interested in selling. The best way to do this is at app startup time, even before you need to show the products
        /// for sale. Game items can be purchased only once and they are consumed right after the purchase. Upgrades cannot be
        /// consumed, so once bought they can only be restored.
        /// Beware: This query will fail (without an exception) if there's no internet connection.
        /// </summary>
        private async Task<List<SkuDetails>> queryInventoryAsync(IList<string> skuList, string skuType)
        {
            //skuType     = Must be the constant BillingClient.SkuType.Inapp for one-time purchases or BillingClient.SkuType.Subs for subscriptions.
            try
            {
                // Every failure, whether connection, a non-Ok code or a null list, is turned into
                // a logged null return, so the caller must check for null.
                if (BillingClient == null || IsConnected == false)
                    await ConnectAsync().ConfigureAwait(true);

                if (BillingClient == null || IsConnected == false)
                    throw new ApplicationException("BillingClient is not connected");

                SkuDetailsParams        skuDetailsParams    = SkuDetailsParams.NewBuilder()
                                                                              .SetType(skuType)
                                                                              .SetSkusList(skuList)
                                                                              .Build();
                // One query covers a single product type, given by skuType.
                var                     skuDetailResult     = await BillingClient.QuerySkuDetailsAsync(skuDetailsParams).ConfigureAwait(true);

                if (skuDetailResult.Result.ResponseCode != BillingResponseCode.Ok)
                    throw new ApplicationException("BillingClient.QuerySkuDetailsAsync failed with response code " + skuDetailResult.Result.ResponseCode);

                if (skuDetailResult.SkuDetails == null)
                    throw new ApplicationException("BillingClient.QuerySkuDetailsAsync sku details list is null");

                // The returned list is copied into a new List.
                return skuDetailResult.SkuDetails.ToList();
            }

            catch (Exception e)
            {
                Logger.Log("ERROR: InAppPurchase.queryInventoryAsync: " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Requests the product data async.
        /// </summary>
        /// <param name="productIDs">The product i ds.</param>
        public async Task<List<Product>> RequestProductDataAsync(List<string> productIDs)
        {
            try
            {
                // The same connect-then-recheck pattern as the other entry points.
                if (BillingClient == null || IsConnected == false)
                    await ConnectAsync().ConfigureAwait(true);

                if (BillingClient == null || IsConnected == false)
                    throw new ApplicationException("BillingClient is not connected");

                //if we want to mix product types (inapp, subs) in the same request we need to query them seperately and then combine the results
                List<SkuDetails>        storeProductsInapp  = await queryInventoryAsync(productIDs, "inapp").ConfigureAwait(true);
                // A single query takes one type, so the IDs are queried once as "inapp" and once
                // as "subs". A null from either query is skipped below, so products of one type
                // still load when the other query fails.
                List<SkuDetails>        storeProductsSubs   = await queryInventoryAsync(productIDs, "subs").ConfigureAwait(true);

                //store copies, we use this when purchasing
                var                     storeProductsAll    = new List<SkuDetails>();

                if (storeProductsInapp != null) storeProductsAll.AddRange(storeProductsInapp);
                if (storeProductsSubs  != null) storeProductsAll.AddRange(storeProductsSubs);

                // An empty combined list throws and is caught below, so the method returns null.
                if (storeProductsAll.Any() == false)
                    throw new ApplicationException("queryInventoryAsync storeProducts is empty");
                
                foreach (SkuDetails storeProduct in storeProductsAll)
                {
                    // AddOrUpdate keeps the latest details per SKU, so a repeated request
                    // refreshes entries. Entries are never removed.
                    retrievedProducts.AddOrUpdate(storeProduct.Sku, storeProduct, (k,v) => { return storeProduct; });
                }

                // Select is lazy, but ToList runs it inside the try. A missing title therefore
                // throws an ApplicationException that turns the whole result into null.
                return storeProductsAll.Select(storeProduct =>
                {
                    string      title                   = storeProduct.Title;

                    if (String.IsNullOrEmpty(title))
                        throw new ApplicationException("missing title for sku " + storeProduct.Sku);

                    // Removes the last parenthesised group from the store title and trims the
                    // rest, e.g. "Gold Pack (ZendaNex)" becomes "Gold Pack". Only a ')' after the
                    // last '(' counts as a group.
                    int         bracketIndex            = title.LastIndexOf('(');

                    if (bracketIndex != -1)
                    {
                        int     endBracketIndex         = title.LastIndexOf(')');

                        if (endBracketIndex != -1 && endBracketIndex > bracketIndex)
                            title                       = title.Remove(bracketIndex, endBracketIndex - bracketIndex + 1);
                    }

                    title                               = title.Trim();

                    // Converts micro-units to a decimal amount: 1,990,000 micros gives 1.99.
                    // LocalizedPrice keeps the store's formatted string.
                    double              price           = storeProduct.PriceAmountMicros / 1000000.0;

                    return new Product
                    {
                        ProductIdentifier               = storeProduct.Sku,
                        Title                           = title,
                        LocalizedTitle                  = title,
                        LocalizedDescription            = storeProduct.Description,
                        LocalizedPrice                  = storeProduct.Price,
                        Price                           = price,
                        CurrencyCode                    = storeProduct.PriceCurrencyCode,
                    };
                }).ToList();
            }

            catch (ApplicationException e)
            {
                // ApplicationExceptions are logged by message only and any other exception in
                // full. Both fall through to return null.
                Logger.Log("ERROR: InAppPurchase.requestProductData: " + e.Message);
            }

            catch (Exception e)
            {
                Logger.Log("ERROR: InAppPurchase.requestProductData: " + e);
            }

            return null;
        }

        /// <summary>
        /// Gets the type of the product.
        /// </summary>
        /// <value>
        /// The type of the product.
        /// </value>
        public ProductType ProductType
        {
            get { return ProductType.Android; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can make payments.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can make payments; otherwise, <c>false</c>.
        /// </value>
        public bool CanMakePayments
        {
            // Reports the current state only and never connects, so it is false until some
            // operation has connected.
            get { return (BillingClient != null && IsConnected == true); }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can make subscriptions.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can make subscriptions; otherwise, <c>false</c>.
        /// </value>
        public bool CanMakeSubscriptions
        {
            // Fixed false on this platform.
            get { return false; }
        }

        /// <summary>
        /// Acknowledge a purchase.
        /// </summary>
        private async Task<VerifyPurchaseResult> synchronizeConsumablePurchaseAsync(Purchase purchase)
        {
            // Stays "<unknown>" in the log when a failure happens before the receipt is
            // serialized.
            string                  data = "<unknown>";

            try
            {
                // Even an already-owned purchase reconnects if needed, because consuming needs a
                // live client.
                if (BillingClient == null || IsConnected == false)
                    await ConnectAsync().ConfigureAwait(true);

                if (BillingClient == null || IsConnected == false)
                    throw new ApplicationException("BillingClient is not connected");

                // The receipt holds the package name, the first SKU and the purchase token.
                data                            = Newtonsoft.Json.JsonConvert.SerializeObject(new
                                                    {
                                                        bundleId            = purchase.PackageName,
                                                        productId           = purchase.Skus.FirstOrDefault(),
                                                        transactionReceipt  = purchase.PurchaseToken
                                                    });

                Logger.Log("INFO: InAppPurchase.synchronizeConsumablePurchaseAsync: Syncing unconsumed purchase: " + data);

                // The server call comes before consuming. If the server cannot be reached or
                // rejects the receipt, the purchase stays owned and unconsumed, so the next
                // owned-purchase query from SynchronizeConsumableInfoAsync or PurchaseProduct
                // offers it again.
                RestRequestResponse     response                = await receiptClient.AddAsync(data).ConfigureAwait(true);

                if (response == null)
                    throw new VerificationException("Unable to contact the server.");

                // A rejection passes the server's error code and cleaned message into the result.
                if (response.Success == false)
                    throw new VerificationException(response.ErrorCode, response.ErrorMessageClean);

                // Consumed only after the server accepted the receipt. A failure here gives
                // ConsumeFailed, which callers raise as TransactionFailed.
                var                     consumeParams   = ConsumeParams.NewBuilder().SetPurchaseToken(purchase.PurchaseToken).Build();
                var                     consumeResult   = await BillingClient.ConsumeAsync(consumeParams).ConfigureAwait(true);

                if (consumeResult.BillingResult.ResponseCode != BillingResponseCode.Ok)
                     throw new VerificationException(ConsumeFailed, "Unable to contact the play store.");

                Logger.Log("INFO: InAppPurchase.synchronizeConsumablePurchaseAsync: Successfully consumed purchase: " + data);

                return new VerifyPurchaseResult
                {
                    Success                 = true,
                    Error                   = null,
                };
            }

            catch (VerificationException e)
            {
                // VerificationException failures keep their code and message in the result, which
                // is how callers choose between TransactionFailed and ValidationFailed.
                Logger.Log($"ERROR: InAppPurchase.synchronizeConsumablePurchaseAsync: VerifyPurchase Code: {e.Code}, Message: {e.Message}");

                return new VerifyPurchaseResult
                {
                    Success                 = false,
                    Code                    = e.Code,
                    Error                   = e.Message,
                };
            }

            catch (Exception e)
            {
                // Other exceptions, including "not connected", return Success false with no Code
                // and a generic message. Callers then raise ValidationFailed.
                Logger.Log($"ERROR: InAppPurchase.synchronizeConsumablePurchaseAsync: Exception - ({e.Message}): " + data);

                return new VerifyPurchaseResult
                {
                    Success                 = false,
                    Error                   = "An unknown error occured. Please contact support.",
                };
            }
        }

        /// <summary>
        /// Same server-then-store order as the consumable path, but the purchase is acknowledged
        /// instead of consumed. A purchase that is already acknowledged returns success at once,
        /// without connecting or calling the server.
        /// </summary>
        private async Task<VerifyPurchaseResult> synchronizeSubscriptionPurchaseAsync(Purchase purchase)
        {
            string                          data = "<unknown>";

            try
            {
                //acknowledge will fail with "You have already acknowledged this purchase."" if we've already acknowledged the purchase
                //skip the below if already acknowledged
                if (purchase.IsAcknowledged == false)
                {
                    // The connection check sits inside the branch, so acknowledged purchases never
                    // trigger a connect.
                    if (BillingClient == null || IsConnected == false)
                        await ConnectAsync().ConfigureAwait(true);

                    if (BillingClient == null || IsConnected == false)
                        throw new ApplicationException("BillingClient is not connected");

                    data                        = Newtonsoft.Json.JsonConvert.SerializeObject(new
                                                            {
                                                                bundleId            = purchase.PackageName,
                                                                productId           = purchase.Skus.FirstOrDefault(),
                                                                transactionReceipt  = purchase.PurchaseToken
                                                            });

                    Logger.Log("INFO: InAppPurchase.synchronizeSubscriptionPurchaseAsync: Syncing unacknowledged purchase: " + data);

                    // As on the consumable path, the purchase is acknowledged only after the
                    // server accepted it, so a rejected one stays unacknowledged and is sent again
                    // on the next subscription sync.
                    RestRequestResponse     response            = await receiptClient.AddAsync(data).ConfigureAwait(true);

                    if (response == null)
                       throw new VerificationException("Unable to contact the server.");

                    if (response.Success == false)
                        throw new VerificationException(response.ErrorCode, response.ErrorMessageClean);

                    var                     acknowledgeParams   = AcknowledgePurchaseParams.NewBuilder()
                                                                                           .SetPurchaseToken(purchase.PurchaseToken)
                                                                                           .Build();

                    var                     acknowledgeResult   = await BillingClient.AcknowledgePurchaseAsync( acknowledgeParams).ConfigureAwait(true);

                    // A failed acknowledgement gives AcknowledgeFailed, which OnPurchasesUpdated
                    // raises as TransactionFailed.
                    if (acknowledgeResult.ResponseCode != BillingResponseCode.Ok)
                        throw new VerificationException(AcknowledgeFailed, "Unable to contact the play store.");

                    Logger.Log("INFO: InAppPurchase.synchronizeSubscriptionPurchaseAsync: Successfully acknowledged purchase: " + data);
                }

                return new VerifyPurchaseResult
                {
                    Success                     = true,
                    Error                       = null,
                };
            }

            catch (VerificationException e)
            {
                Logger.Log($"ERROR: InAppPurchase.synchronizeSubscriptionPurchaseAsync: VerifyPurchase Code: {e.Code}, Message: {e.Message}");

                return new VerifyPurchaseResult
                {
                    Success                     = false,
                    Code                        = e.Code,
                    Error                       = e.Message,
                };
            }

            catch (Exception e)
            {
                Logger.Log($"ERROR: InAppPurchase.synchronizeSubscriptionPurchaseAsync: Exception - ({e.Message}): " + data);

                return new VerifyPurchaseResult
                {
                    Success                     = false,
                    Error                       = "An unknown error occured. Please contact support.",
                };
            }
        }

        /// <summary>
        /// Synchronizes the Google Play inventory between devices.
        /// </summary>
        public async Task SynchronizeConsumableInfoAsync()
        {
            // Sends every owned one-time purchase to the server and consumes it, then always runs
            // the subscription sync. No events are raised; failures are only logged.
            bool                syncing     = false;

            // Test-and-set under the lock. The chained assignment sets both the local and the
            // field to true only when no pass is running. Example: of two overlapping calls, the
            // first runs the pass; the second finds the flag set, keeps syncing false and goes
            // straight to the subscription sync.
            lock (syncRoot)
            {
                if (syncingConsumables == false)
                    syncing             = syncingConsumables = true;
            }

            if (syncing == true)
            {
                try
                {
                    if (BillingClient == null || IsConnected == false)
                        await ConnectAsync().ConfigureAwait(true);

                    if (BillingClient == null || IsConnected == false)
                        throw new ApplicationException("BillingClient is not connected");

                    using (var queryParams = QueryPurchasesParams.NewBuilder().SetProductType("inapp").Build())
                    {
                        var result = await BillingClient.QueryPurchasesAsync(queryParams).ConfigureAwait(true);

                        if (result.Result.ResponseCode == BillingResponseCode.Ok && result.Purchases != null)
                        {
                            // Purchases are synced one at a time, and each result is ignored here.
                            foreach (Purchase purchase in result.Purchases)
                                await synchronizeConsumablePurchaseAsync(purchase).ConfigureAwait(true);
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Log("ERROR: InAppPurchase.SynchronizeConsumableInfoAsync: " + e);
                }
                finally
                {
                    // Cleared in finally, so a failed connection or query does not block later
                    // passes.
                    lock (syncRoot)
                    {
                        syncingConsumables  = false;
                    }
                }
            }

            // Runs even when the consumable pass was skipped. The subscription sync has its own
            // flag.
            await SynchronizeSubscriptionInfoAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Synchronizes the Google Play inventory between devices.
        /// </summary>
        public async Task SynchronizeSubscriptionInfoAsync()
        {
            // Same flag pattern as the consumable sync, using syncingSubscriptions.
            bool                syncing     = false;

            lock (syncRoot)
            {
                if (syncingSubscriptions == false)
                    syncing             = syncingSubscriptions = true;
            }

            if (syncing == true)
            {
                try
                {
                    if (BillingClient == null || IsConnected == false)
                        await ConnectAsync().ConfigureAwait(true);

                    if (BillingClient == null || IsConnected == false)
                        throw new ApplicationException("BillingClient is not connected");

                    using (var queryParams = QueryPurchasesParams.NewBuilder().SetProductType("subs").Build())
                    {
                        var result          = await BillingClient.QueryPurchasesAsync(queryParams).ConfigureAwait(true);

                        if (result.Result.ResponseCode == BillingResponseCode.Ok && result.Purchases != null)
                        {
                            // Each owned subscription goes through
                            // synchronizeSubscriptionPurchaseAsync, which returns early for ones
                            // already acknowledged.
                            foreach (Purchase purchase in result.Purchases)
                                await synchronizeSubscriptionPurchaseAsync(purchase).ConfigureAwait(false);
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Log("ERROR: InAppPurchase.SynchronizeSubscriptionInfoAsync: " + e);
                }
                finally
                {
                    // Cleared in finally for the same reason as in the consumable sync.
                    lock (syncRoot)
                    {
                        syncingSubscriptions = false;
                    }
                }
            }
        }

        /// <summary>
        /// Synchronizes the Google Play inventory between devices.
        /// </summary>
        public void SynchronizeSubscriptionInfo()
        {
        }

        /// <summary>
        /// Opens the store
        /// </summary>
        /// <returns>
        /// Result of opened action
        /// </returns>
        public Task<bool> ManageSubscriptionsAsync()
        {
            // No subscription management is offered here; the result is always false.
            return Task.FromResult(false);
        }

        /// <summary>
        /// Raises the product purchased event.
        /// </summary>
        /// <param name="productIdentifier">The product identifier.</param>
        private void RaiseProductPurchased(string productIdentifier)
        {
            // Copying the delegate to a local before the null check means a subscriber detaching
            // in between cannot cause a null call. Handlers run later on the UI thread, after this
            // method returns.
            EventHandler<IAPEventArgs> productPurchased = ProductPurchased;

            if (productPurchased != null)
            {
                Device.BeginInvokeOnMainThread(
                    () =>
                    {
                        productPurchased(this, new IAPEventArgs
                        {
                            ProductIdentifier = productIdentifier
                        });
                    }
                );
            }
        }

        /// <summary>
        /// Raises the transaction failed event.
        /// </summary>
        /// <param name="error">The error.</param>
        /// <param name="productIdentifier">The product identifier.</param>
        private void RaiseTransactionFailed( string productIdentifier, string error)
        {
            // Same pattern as RaiseProductPurchased. The error may be null, for example for an
            // unknown SKU or an exception.
            EventHandler<IAPEventArgs> transactionFailed = TransactionFailed;

            if (transactionFailed != null)
            {
                Device.BeginInvokeOnMainThread(
                    () =>
                    {
                        transactionFailed(this, new IAPEventArgs
                        {
                            ProductIdentifier = productIdentifier,
                            Error = error
                        });
                    }
                );
            }
        }

        /// <summary>
        /// Raises the validation failed event.
        /// </summary>
        /// <param name="error">The error.</param>
        /// <param name="productIdentifier">The product identifier.</param>
        private void RaiseValidationFailed(string productIdentifier, string error)
        {
            // Same pattern. It carries the server's or the generic error message.
            EventHandler<IAPEventArgs> validationFailed = ValidationFailed;

            if (validationFailed != null)
            {
                Device.BeginInvokeOnMainThread(
                    () =>
                    {
                        validationFailed(this, new IAPEventArgs
                        {
                            ProductIdentifier = productIdentifier,
                            Error = error
                        });
                    }
                );
            }
        }

        /// <summary>
        /// Raises the Canceled event.
        /// </summary>
        /// <param name="error">The error.</param>
        /// <param name="productIdentifier">The product identifier.</param>
        private void RaiseCanceled(string productIdentifier,string error)
        {
            // Same pattern. OnPurchasesUpdated always passes nulls for both arguments.
            EventHandler<IAPEventArgs> canceled = Canceled;

            if (canceled != null)
            {
                Device.BeginInvokeOnMainThread(
                    () =>
                    {
                        canceled(this, new IAPEventArgs
                        {
                            ProductIdentifier = productIdentifier,
                            Error = error
                        });
                    }
                );
            }
        }
        /// <summary>
        /// Get the last error
        /// </summary>
        /// <returns>An error string</returns>
        public string GetLastError()
        {
            // Returns null until a failed purchase update has set a message.
            return lastError;
        }
        
        /// <summary>
        /// ServiceUnavailable and BillingUnavailable share one message, ItemUnavailable has its
        /// own, and every other code gets the generic contact-support message.
        /// </summary>
        private void setLastErrorFromResponseCode(BillingResponseCode responseCode)
        {
            switch (responseCode)
            {
                case BillingResponseCode.ServiceUnavailable:
                case BillingResponseCode.BillingUnavailable:
                    lastError = StringResources.BillingServiceUnavailableErrorMessage;
                    break;
                case BillingResponseCode.ItemUnavailable:
                    lastError = StringResources.BillingItemUnavailableErrorMessage;
                    break;
                default:
                    lastError = StringResources.UnknownContactSupportErrorMessage;
                    break;
            }
        }
    }
}
