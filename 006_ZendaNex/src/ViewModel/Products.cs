/*
 * Runs in-app purchases of products from the settings screen. Each command logs an analytics event
 * and then starts a flow: the trial flow, a product popup, or a direct purchase. ShowPopupAsync
 * and BuyProductAsync stop in-app message auto-display, pause the server action queue and set
 * IsLoading. They then load product data from the server and the store, merge it, and call
 * PurchaseProduct. After that they wait on the productsPurchased completion source. The purchase
 * event overrides complete that source through setProductsPurchasedResult, and the error paths do
 * the same. ProductsList, SelectedProduct and useEcomm are shared across these steps, and the
 * IsLoading check turns away a flow that starts while another is running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using System.Runtime.CompilerServices;
using ZendaNex.Model;
using System.Globalization;

using Microsoft.Extensions.DependencyInjection;
using System.Diagnostics.CodeAnalysis;

namespace ZendaNex.ViewModel
{
    public class Products : InAppPurchaseViewModelBase
    {
        /// <summary>
        /// Every service is resolved from Host.Services when the instance is built.
        /// GetRequiredService throws if a service is not registered, so the container must be ready
        /// before any Products is created.
        /// </summary>
        private readonly IAccountService accountService = Host.Services.GetRequiredService<IAccountService>();
        private readonly IIterablePlatformSDK iterableSDKService = Host.Services.GetRequiredService<IIterablePlatformSDK>();
        private readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();
        private readonly IAnalyticsEventTracker analyticsEventTrackerService = Host.Services.GetRequiredService<IAnalyticsEventTracker>();
        private readonly IRestService restService = Host.Services.GetRequiredService<IRestService>();
        private readonly IProductClient productClient = Host.Services.GetRequiredService<IProductClient>();

        private Product selectedProduct;
        private ObservableCollection<Product> productsList;
        /// <summary>
        /// Set by requestProductDataAsync from the server collection's ProductType. It is then used
        /// by refreshProductsListAsync and by the purchase in ShowPopupAsync. BuyProductAsync uses
        /// its own parameter and leaves this field unchanged.
        /// </summary>
        private bool useEcomm;
        private User userInfo;
        /// <summary>
        /// Replaced at the start of each purchase attempt, and completed once by
        /// setProductsPurchasedResult. Both purchase flows block on its Task until a store event or
        /// an error path sets it.
        /// </summary>
        private TaskCompletionSource<bool> productsPurchased;
        private bool isSubscription;


        #region Constructor
        public Products()
        {
            // Keeps UserInfo in step with the account service, so bindings on UserInfo see later
            // changes.
            accountService.UserInfoChanged += AccountService_UserInfoChanged;

            // Takes an initial copy, because the change event fires only after later updates.
            userInfo = accountService.UserInfo;

            SelectProduct = new Command<Product>((p) => SelectedProduct = p);
            // Each command below logs its analytics event first and then runs its work through
            // AwaitTaskWithActivityIndicatorAsync. ShowTrial passes signedIn as true to the trial
            // flow.
            ShowTrial = new Command(() => this.AwaitTaskWithActivityIndicatorAsync(() =>
            {
                analyticsEventTrackerService.LogCustomEvent("Settings_Subscription_Start_Trial_Clicked");
                return ShowTrialFlowAsync(true);
            }));
            ShowSubscriptions = new Command(() => this.AwaitTaskWithActivityIndicatorAsync(()=>
            {
                analyticsEventTrackerService.LogCustomEvent("Settings_Subscription_See_Plans_Clicked");
                return ShowPopupAsync(ProductSet.Subscriptions);
            }));
            // Unlike the other commands, this one awaits the wrapped work and catches errors from
            // the manage popup. Those errors are logged here instead of being passed on.
            ManageSubscriptions = new Command(async () => await this.AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                analyticsEventTrackerService.LogCustomEvent("Settings_Subscription_Manage_Clicked");
                
                try
                {
                    await ShowManageSubscriptionsPopupAsync().ConfigureAwait(true);
                }
                catch (Exception e)
                {
                    logError(e.Message, "ManageSubscriptions");
                }
                finally
                {
                    //Delay for the user to see the bast indicator
                    await Task.Delay(500).ConfigureAwait(true);
                }
            }).ConfigureAwait(true));
            // Buys the subscription's StartNowPID through upgradeTrialAsync.
            UpgradeTrial = new Command(() => this.AwaitTaskWithActivityIndicatorAsync(()=>
            {
                analyticsEventTrackerService.LogCustomEvent("Settings_Subscription_Start_Plan_Now_Clicked");
                return upgradeTrialAsync();
            }));
            // AddStorage and Upgrade open the popup with narrower product sets. The filtering that
            // each set's flag bits trigger is done in requestProductDataAsync.
            AddStorage = new Command(() => this.AwaitTaskWithActivityIndicatorAsync(()=>
            {
                analyticsEventTrackerService.LogCustomEvent("Settings_Subscription_Add_Storage_Clicked");
                return ShowPopupAsync(ZendaNex.ProductSet.SubscriptionsStorageHigher);
            }));
            Upgrade = new Command(() => this.AwaitTaskWithActivityIndicatorAsync(()=>
            {
                analyticsEventTrackerService.LogCustomEvent("Settings_Subscription_Upgrade_Clicked");
                return ShowPopupAsync(ZendaNex.ProductSet.SubscriptionsHigher);
            }));
        }

        /// <summary>
        /// Goes through the private setter, so SetField raises the change notification.
        /// </summary>
        void AccountService_UserInfoChanged(object sender, UserInfoChangedEventArgs e)
        {
            UserInfo = e.UserInfo;
        }

        #endregion Constructor

        #region Properties

        public Command ShowTrial { get; protected set; }

        public Command ShowSubscriptions { get; protected set; }

        public Command ManageSubscriptions { get; protected set; }

        public Command AddStorage { get; protected set; }

        public Command Upgrade { get; protected set; }

        public Command<Product> SelectProduct { get; protected set; }

        public Command UpgradeTrial { get; protected set; }

        #endregion Properties

        public User UserInfo
        {
            get => userInfo;
            private set => SetField(ref userInfo, value);
        }

        /// <summary>
        /// Picks the analytics event names used by SelectedProduct and the purchase click.
        /// ShowPopupAsync sets it from the flag bits of the product set.
        /// </summary>
        public bool IsSubscription
        {
            get => isSubscription;
            set => SetField(ref isSubscription, value);
        }

        public Product SelectedProduct {
            get => selectedProduct;
            set
            {
                // Side effects run only when SetField reports a change and the new value is not
                // null. Assigning null, or the same product again, logs nothing and leaves every
                // Selected flag as it was.
                if (SetField(ref selectedProduct, value) && selectedProduct != null)
                {
                    analyticsEventTrackerService.LogCustomEvent((IsSubscription ? "Products_Subscription_Selected" : "Products_Consumable_Selected"),
                        new Dictionary<string, object>
                        {
                            { "Product_ID", value.ProductIdentifier }
                        });

                    var psList = ProductsList;

                    if (psList != null)
                    {
                        foreach (var product in psList)
                        {
                            // Products are matched by ProductIdentifier, not by reference. Any
                            // entry that shares the selected identifier keeps its current flag.
                            if (product.ProductIdentifier != selectedProduct.ProductIdentifier)
                            {
                                product.Selected = false;
                            }
                        }
                    }

                    selectedProduct.Selected = true;
                }
            }
        }

        public ObservableCollection<Product> ProductsList {
            get => productsList;
            set => SetField(ref productsList, value);
        }

        /// <summary>
        /// Groups video qualities that cost the same number of credits into one phrase. For
        /// example, SD=HD=FHD=1 gives the singular SHF format with 1. SD=2, HD=2, FHD=5 gives the
        /// plural SH format with 2, a space, then the plural F format with 5. SD=1, HD=FHD=3 gives
        /// the singular S format, then the plural HF format with 3. The singular format is used
        /// only for a count of exactly 1, so 0 uses the plural.
        /// </summary>
        public string CreditsDescription
        {
            get
            {
                // Reads accountService.UserInfo directly, not the cached field. If the user info
                // or its credits object is null, the generic description at the end is returned.
                if (accountService.UserInfo?.CreditsPerVideoQuality is CreditsPerVideoQuality creditsPerVideoQuality)
                {
                    var sb = new StringBuilder();

                    if (creditsPerVideoQuality.SD == creditsPerVideoQuality.HD && creditsPerVideoQuality.HD == creditsPerVideoQuality.FHD )
                    {
                        sb.Append(String.Format(CultureInfo.InvariantCulture,
                            creditsPerVideoQuality.SD == 1 ? StringResources.ProductsCreditsDescriptionSHFSingularFormat : StringResources.ProductsCreditsDescriptionSHFPluralFormat,
                            creditsPerVideoQuality.SD));
                    }
                    else if(creditsPerVideoQuality.SD == creditsPerVideoQuality.HD)
                    {
                        sb.Append(String.Format(CultureInfo.InvariantCulture,
                            creditsPerVideoQuality.SD == 1 ? StringResources.ProductsCreditsDescriptionSHSingularFormat : StringResources.ProductsCreditsDescriptionSHPluralFormat,
                            creditsPerVideoQuality.SD));
                        sb.Append(' ');
                        sb.Append(String.Format(CultureInfo.InvariantCulture,
                            creditsPerVideoQuality.FHD == 1 ? StringResources.ProductsCreditsDescriptionFSingularFormat : StringResources.ProductsCreditsDescriptionFPluralFormat,
                            creditsPerVideoQuality.FHD));
                    }
                    else
                    {
                        sb.Append(String.Format(CultureInfo.InvariantCulture,
                            creditsPerVideoQuality.SD == 1 ? StringResources.ProductsCreditsDescriptionSSingularFormat : StringResources.ProductsCreditsDescriptionSPluralFormat,
                            creditsPerVideoQuality.SD));
                        sb.Append(' ');
                        if (creditsPerVideoQuality.HD == creditsPerVideoQuality.FHD)
                        {

                            sb.Append(String.Format(CultureInfo.InvariantCulture,
                            creditsPerVideoQuality.HD == 1 ? StringResources.ProductsCreditsDescriptionHFSingularFormat : StringResources.ProductsCreditsDescriptionHFPluralFormat,
                            creditsPerVideoQuality.HD));
                        }
                        else
                        {
                            sb.Append(String.Format(CultureInfo.InvariantCulture,
                            creditsPerVideoQuality.HD == 1 ? StringResources.ProductsCreditsDescriptionHSingularFormat : StringResources.ProductsCreditsDescriptionHPluralFormat,
                            creditsPerVideoQuality.HD));
                            sb.Append(' ');
                            sb.Append(String.Format(CultureInfo.InvariantCulture,
                            creditsPerVideoQuality.FHD == 1 ? StringResources.ProductsCreditsDescriptionFSingularFormat : StringResources.ProductsCreditsDescriptionFPluralFormat,
                            creditsPerVideoQuality.FHD));
                        }
                    }
                    return sb.ToString();
                }

                return StringResources.ProductsCreditsDescription;
            }
        }

        /// <summary>
        /// Copies the field into a local first, so a flow that swaps in a new completion source
        /// meanwhile does not change which source is set. With no source present, it only logs. The
        /// caller name records which event or error path supplied the result.
        /// </summary>
        private void setProductsPurchasedResult(bool result, [CallerMemberName] string memberName = "")
        {
            var tcs = productsPurchased;
            if (tcs is null)
            {
                logInfo($"Would have set Products Purchase Result to {result} but nobody is listening ({memberName})", nameof(setProductsPurchasedResult));
            }
            else
            {
                logInfo($"Setting Products Purchase Result to {result} ({memberName})", nameof(setProductsPurchasedResult));
                // TrySetResult returns false when the source was already completed. Task.Result
                // can then be read without blocking to log the earlier value.
                if (!tcs.TrySetResult(result))
                {
                    logWarn($"Products Purchase Result is already set to {tcs.Task.Result} ({memberName})", nameof(setProductsPurchasedResult));
                }
            }
        }

        /// <summary>
        /// Each override runs the base handling first and only then completes the pending wait. A
        /// purchase completes it with true. A failed transaction, a failed validation and a cancel
        /// complete it with false.
        /// </summary>
        protected async override Task OnProductPurchasedAsync(object sender, IAPEventArgs args)
        {
            await base.OnProductPurchasedAsync(sender, args).ConfigureAwait(true);

            setProductsPurchasedResult(true);
        }


        protected async override Task OnTransactionFailedAsync(object sender, IAPEventArgs args)
        {
            await base.OnTransactionFailedAsync(sender, args).ConfigureAwait(true);

            setProductsPurchasedResult(false);
        }

        protected async override Task OnValidationFailedAsync(object sender, IAPEventArgs args)
        {
            await base.OnValidationFailedAsync(sender, args).ConfigureAwait(true);

            setProductsPurchasedResult(false);
        }

        protected async override Task OnCanceledAsync(object sender, IAPEventArgs args)
        {
            await base.OnCanceledAsync(sender, args).ConfigureAwait(true);

            setProductsPurchasedResult(false);
        }

        /// <summary>
        /// requestProductDataAsync swallows its own errors and clears ProductsList. The
        /// null-or-empty check below is therefore how a failed load is noticed. The payment check
        /// runs after the load, so it sees the useEcomm value that the load just set.
        /// </summary>
        private async Task<bool> refreshProductsListAsync(ProductSet productSet)
        {
            await requestProductDataAsync(productSet).ConfigureAwait(true);

            if (!await CheckCanMakePaymentsAsync(useEcomm).ConfigureAwait(true))
            {
                return false;
            }

            var psList = ProductsList;

            if (psList is null || psList.Count() < 1)
            {
                // Only the empty-list case shows an alert here. When the payment check fails, this
                // method returns false without one.
                await alertViewService.ShowAlertAsync(StringResources.ErrorOccuredTitle,
                                             StringResources.ErrorOccuredMessage,
                                             StringResources.OkAction).ConfigureAwait(true);

                return false;
            }

            return true;
        }

        public async Task<bool> ShowPopupAsync(ProductSet productSet, string defaultProductID = null, AnalyticsAttributionData attributionData = null)
        {
            // Refuses a second flow while one is running, so two flows cannot share one completion
            // source.
            if (IsLoading)
                return false;

            logInfo(defaultProductID, "ShowPopupAsync");

            // Created before any step that can throw, so the catch block always has a source to
            // complete and await.
            productsPurchased = new TaskCompletionSource<bool>();

            // In-app messages and the server action queue stay suspended during the purchase. The
            // finally block restores both on every exit, including the early return for a single
            // product.
            iterableSDKService.SetInAppMessageAutoDisplay(false);
            restService.PauseServerActionQueue();
            IsLoading = true;
            bool result;
            try
            {
                if (!IsPurchaseAvailable)
                {
                    throw new Exception("Device can't purchase");
                }

                if (!await refreshProductsListAsync(productSet).ConfigureAwait(true))
                {
                    throw new Exception("Failed refreshing products");
                }

                // An ID that matches no product is ignored, and the selection made during the
                // merge stays in place.
                if (!string.IsNullOrEmpty(defaultProductID))
                {
                    var defaultProduct = ProductsList.Where(x => x.ProductIdentifier == defaultProductID).FirstOrDefault();

                    if (defaultProduct != null)
                        SelectedProduct = defaultProduct;
                }

                bool isSubscription = (productSet & ProductSet.Subscriptions) == ProductSet.Subscriptions;
                IsSubscription = isSubscription;

                // A consumable set with exactly one product skips the popup and starts that
                // purchase at once.
                if (productsList.Count == 1 && !isSubscription)
                {
                    PurchaseProduct(productsList.FirstOrDefault(), useEcomm, attributionData);

                    return await productsPurchased.Task.ConfigureAwait(true);
                }

                var popup = new ProductsPopup
                {
                    BindingContext = this
                };

                // A false result means the popup was dismissed without choosing. Throwing here
                // sends the flow to the catch, which returns false.
                if (!await MessagingCenterManager.ShowPopupAsync(popup).ConfigureAwait(true))
                {
                    throw new Exception("Product selection was canceled");
                }

                analyticsEventTrackerService.LogCustomEvent((isSubscription ? "Products_Subscription_Purchase_Clicked" : "Products_Consumable_Purchase_Clicked"),
                    new Dictionary<string, object>
                    {
                        { "Product_ID", SelectedProduct?.ProductIdentifier }
                    });

                PurchaseProduct(SelectedProduct, useEcomm, attributionData);

                // Waits until a store event override completes the source through
                // setProductsPurchasedResult.
                result = await productsPurchased.Task.ConfigureAwait(true);
            }
            catch (Exception e)
            {
                logWarn(e.Message, "ShowPopupAsync");

                setProductsPurchasedResult(false);

                // The source is already completed at this point, so the await returns at once. The
                // result is false unless an earlier event had already set it.
                result = await productsPurchased.Task.ConfigureAwait(true);
            }
            finally
            {
                IsLoading = false;
                restService.ResumeServerActionQueue();
                iterableSDKService.SetInAppMessageAutoDisplay(true);
            }
            return result;
        }

        /// <summary>
        /// Buys one product by ID, without a popup. Attempts run in a loop that repeats while the
        /// user picks Retry in the error alert. Each attempt gets a fresh completion source, so an
        /// earlier false result cannot end the next wait.
        /// </summary>
        public async Task<bool> BuyProductAsync(string productID, bool useEcomm, AnalyticsAttributionData attributionData)
        {
            if (IsLoading)
                return false;

            logInfo($"productId: {productID}, useEcomm: {useEcomm}", "BuyProductAsync");


            var retry = false;
            iterableSDKService.SetInAppMessageAutoDisplay(false);
            restService.PauseServerActionQueue();
            IsLoading = true;
            bool result;
            do
            {
                productsPurchased = new TaskCompletionSource<bool>();
                try
                {
                    if (!IsPurchaseAvailable)
                    {
                        throw new Exception("Device can't purchase");
                    }

                    // ApplicationException is caught in its own clause, which comes before the
                    // general Exception clause because it derives from it. That path logs and
                    // fails without asking the user to retry.
                    if (!await CheckCanMakePaymentsAsync(useEcomm).ConfigureAwait(true))
                    {
                        throw new ApplicationException("Account can't make payments");
                    }

                    // The product is fetched from the server first and then from the store. The
                    // two records are merged, and a null at any step counts as a retryable error.
                    var serverProduct = await GetServerProductAsync(productID, useEcomm).ConfigureAwait(true);


                    if (serverProduct == null)
                    {
                        throw new Exception("Failed to fetch product data from the server");
                    }

                    var iapProduct = await RequestProductDataAsync(productID, useEcomm).ConfigureAwait(true);

                    if (iapProduct == null)
                    {
                        throw new Exception("Failed to fetch product data from the store");
                    }

                    var product = MergeProductData(serverProduct, iapProduct);

                    if (product is null)
                    {
                        throw new Exception("Unable to merge products");
                    }

                    // A missing currency code is only logged, and the purchase still goes ahead.
                    if (!string.IsNullOrWhiteSpace(product.CurrencyCode))
                    {
                        logInfo("CurrencyCode=" + product.CurrencyCode, "BuyProductAsync");
                    }
                    else
                    {
                        logWarn("CurrencyCode is null", "BuyProductAsync");
                    }

                    PurchaseProduct(product, useEcomm, attributionData);
                }
                catch (ApplicationException e)
                {
                    logError(e.Message, "BuyProductAsync");
                    setProductsPurchasedResult(false);
                }
                catch (Exception e)
                {
                    logError(e.Message, "BuyProductAsync");
                    // ShowAlertAsync's boolean result becomes retry. Choosing the retry action
                    // runs the loop body again.
                    retry = await alertViewService.ShowAlertAsync(StringResources.ErrorOccuredTitle,
                                                 StringResources.ErrorOccuredMessage,
                                                 StringResources.RetryAction,
                                                 StringResources.CancelAction).ConfigureAwait(true);
                    setProductsPurchasedResult(false);
                }
                finally
                {
                    // In the finally block, the source is awaited on every path. After an error it
                    // is already false. After PurchaseProduct it waits for a store event.
                    result = await productsPurchased.Task.ConfigureAwait(true);
                }
            } while (retry);

            // Restored only after the loop ends. Unlike ShowPopupAsync, this is not done in a
            // finally block.
            IsLoading = false;
            restService.ResumeServerActionQueue();
            iterableSDKService.SetInAppMessageAutoDisplay(true);
            return result;
        }

        /// <summary>
        /// Loads the server catalogue for the set, then the store data, and publishes the merged
        /// result to ProductsList and SelectedProduct. Any error is logged, and both values are
        /// cleared for refreshProductsListAsync to detect.
        /// </summary>
        private async Task requestProductDataAsync(ProductSet productSet)
        {
            try
            {
                RecorderServiceProductCollection renradexServerProducts;

                // The Subscriptions bit chooses the subscription endpoint. Every other set loads
                // consumables.
                if ((productSet & ProductSet.Subscriptions) == ProductSet.Subscriptions)
                {
                    renradexServerProducts = await productClient.GetSubscriptionsAsync().ConfigureAwait(true);
                }
                else
                {
                    renradexServerProducts = await productClient.GetConsumablesAsync().ConfigureAwait(true);
                }

                if (renradexServerProducts is null || renradexServerProducts.Entries is null || !renradexServerProducts.Entries.Any())
                {
                    throw new Exception("Unable to retrieve product list.");
                }

                // Removes every entry up to and including the user's current subscription product.
                // For entries [A, B, C] with the current product B, the index is 1, so two entries
                // are removed and [C] is left. When no entry matches, FindIndex returns -1,
                // RemoveRange(0, 0) removes nothing, and the whole list is kept.
                if ((productSet & ProductSet.SubscriptionsHigher) == ProductSet.SubscriptionsHigher)
                {
                    var pid = accountService.UserInfo?.Subscription?.Product?.ProductIdentifier;

                    var index = renradexServerProducts.Entries.FindIndex(x => x.ExternalPID == pid);

                    renradexServerProducts.Entries.RemoveRange(0, index + 1);

                }
                if ((productSet & ProductSet.SubscriptionsStorage) == ProductSet.SubscriptionsStorage)
                {
                    // Keeps only entries with a storage capacity above zero. This filter runs
                    // after the one above when the set carries both bits.
                    renradexServerProducts.Entries = renradexServerProducts.Entries.Where(x => x.SubscriptionStorageCapacity > 0).ToList();
                }

                // Recomputed so the count matches the filtered Entries.
                renradexServerProducts.TotalEntries = renradexServerProducts.Entries.Count;
                


                useEcomm = renradexServerProducts.ProductType == ProductType.EComm;

                var productDataList = await RequestProductDataAsync(renradexServerProducts).ConfigureAwait(true);

                if (productDataList is null)
                {
                    throw new Exception("Unable to retrieve product data.");
                }

                Product selectedIAPProduct;

                var mergedProductDataList = MergeProductData(renradexServerProducts.Entries, productDataList, out selectedIAPProduct);

                // ProductsList is assigned before SelectedProduct, so the setter clears the
                // Selected flags across the new list, not the old one.
                ProductsList = new ObservableCollection<Product>(mergedProductDataList);

                SelectedProduct = selectedIAPProduct;
            }
            catch (Exception e)
            {
                logWarn(e.Message, "requestProductDataAsync");
                // Setting SelectedProduct to null causes no analytics event and changes no flags.
                ProductsList = null;
                SelectedProduct = null;
            }
        }

        /// <summary>
        /// Hands off to RegisterNew's trial info flow and returns its result unchanged.
        /// </summary>
        public Task<RegisterNewResult> ShowTrialFlowAsync(bool signedIn, AnalyticsAttributionData attributionData = null) =>
            RegisterNew.ShowTrialInfoAsync(signedIn, attributionData);

        /// <summary>
        /// Buys the subscription's StartNowPID. The store type is taken from the subscription, not
        /// from useEcomm. If the PID is missing, the user sees an OK alert and the result is false.
        /// Errors inside BuyProductAsync are handled there and come back as its result, so only
        /// exceptions that escape it reach this catch.
        /// </summary>
        private async Task<bool> upgradeTrialAsync()
        {
            bool result;
            try
            {
                var useECommerce = accountService.UserInfo?.Subscription?.Type == ProductType.EComm;

                var startNowPID = accountService.UserInfo?.Subscription?.StartNowPID;

                if (string.IsNullOrWhiteSpace(startNowPID))
                {
                    throw new Exception("'startNowPID' is null/empty");
                }

                result = await BuyProductAsync(startNowPID, useECommerce, null).ConfigureAwait(true);
            }
            catch (Exception e)
            {
                logError(e.Message, nameof(upgradeTrialAsync));
                await alertViewService.ShowAlertAsync(StringResources.ErrorOccuredTitle,
                                             StringResources.ErrorOccuredMessage,
                                             StringResources.OkAction).ConfigureAwait(true);

                result = false;
            }

            return result;
        }

        /// <summary>
        /// Public entry to the same start-now purchase that the UpgradeTrial command uses.
        /// </summary>
        public Task<bool> ShowUpgradeTrialAsync() => upgradeTrialAsync();

        #region Log methods
        /// <summary>
        /// The three log helpers add the level and "Products." plus the caller to each message.
        /// CallerMemberName fills in the caller when none is passed, but most calls here pass a
        /// name explicitly.
        /// </summary>
        private static void logInfo(string message, [CallerMemberName]string caller = null) =>
            Logger.Log("INFO: " + nameof(Products) + "." + caller + ": " + message);

        private static void logWarn(string message, [CallerMemberName]string caller = null) =>
            Logger.Log("WARNING: " + nameof(Products) + "." + caller + ": " + message);

        private static void logError(string message, [CallerMemberName]string caller = null) =>
            Logger.Log("ERROR: " + nameof(Products) + "." + caller + ": " + message);
        #endregion Log methods
    }
}
