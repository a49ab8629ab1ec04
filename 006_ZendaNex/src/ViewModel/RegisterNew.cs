/*
 * Drives the sign-up, login, trial, special-offer, redeem-code, plan-wait, trial-wait and
 * verify-email screens through one view model that every page of a flow binds to. A static Show or
 * Create method loads a partner config, builds an instance, loads products when the screen needs
 * them and pushes the first page. doModalAsync then waits on modalComplete until a Popped command
 * completes it. Page commands push more pages, start purchases or call popAllPagesAsync, which
 * records the result, pops back below the first page and disposes the instance. Sign-in events,
 * purchase callbacks and the flags PurchaseAfterSignIn, PurchaseConsumable, RedeemAfterSignIn and
 * WebViewAfterSignIn decide what happens once an account is ready.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Newtonsoft.Json.Linq;
using ZendaNex.Model;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZendaNex.ViewModel
{
    // Welcome <- Register: [Skip] [Don't have an account? <Create Account|Login with Email>/?Login]
    // Create  <- Welcome: [Create account w/Facebook|Email] [Skip]
    // Login   <- Welcome: [Sign in w/Facebook|Email] [Create account w/Facebook|Email]

    // Welcome <- TrialWelcome: [Skip] [Don't have an account? <Create Account|Login with Email>/?Login] [Try for <trial days>]
    // Create  <- TrialWelcome: [Create account w/Facebook|Email] [Skip]
    // Login   <- TrialWelcome: [Sign in w/Facebook|Email] [Create account w/Facebook|Email]
    // TrialInfo? <- Welcome: [Create account w/Facebook|Email] [Skip]
    // TrialInfo? <- TrialWelcome: [Submit] [Sign in w/Facebook|Email] [Create account w/Facebook|Email]
    public class RegisterNew : InAppPurchaseViewModelBase
    {
        /// <summary>
        /// Instance services are resolved from the host container as each RegisterNew is created.
        /// GetRequiredService throws when a service is not registered, so construction fails
        /// instead of leaving a null field.
        /// </summary>
        private readonly IAccountService accountService = Host.Services.GetRequiredService<IAccountService>();
        private readonly IIterablePlatformSDK iterableSDKService = Host.Services.GetRequiredService<IIterablePlatformSDK>();
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
        private readonly IConnectivityService connectivityService = Host.Services.GetRequiredService<IConnectivityService>();
        private readonly IRestService restService = Host.Services.GetRequiredService<IRestService>();
        private readonly ITrackClient trackClient = Host.Services.GetRequiredService<ITrackClient>();
        private readonly IWebLinkClient webLinkClient = Host.Services.GetRequiredService<IWebLinkClient>();

        /// <summary>
        /// Static services are resolved once, when the class is first used. The static factory
        /// methods and every instance share them.
        /// </summary>
        private static readonly IAppVersionService appVersionService = Host.Services.GetRequiredService<IAppVersionService>();
        private static readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();
        private static readonly IAnalyticsEventTracker analyticsEventTrackerService = Host.Services.GetRequiredService<IAnalyticsEventTracker>();
        private static readonly IPartnerStoreClient partnerStoreClient = Host.Services.GetRequiredService<IPartnerStoreClient>();

        /// <summary>
        /// Instance specific flags and properties.
        /// </summary>
        private TaskCompletionSource<RegisterNewResult> modalComplete = new TaskCompletionSource<RegisterNewResult>();        // async modal dialog completion source
        /// <summary>
        /// Result that the Popped commands pass to modalComplete. popAllPagesAsync writes it just
        /// before navigating back, and it keeps its default value until then.
        /// </summary>
        private RegisterNewResult modalResult;
        /// <summary>
        /// Set by pushFirstPageAsync. popAllPagesAsync pops to the page that lies before this one
        /// on the navigation stack.
        /// </summary>
        private Page firstPage;
        /// <summary>
        /// These four services are resolved in init rather than in field initializers.
        /// TrialWaitText, the plan-wait command and product loading all depend on them.
        /// </summary>
        private IAccountSubscriptionService accountSubscriptionService;
        private IProductClient productClient;
        private IOfferClient offerClient;
        private IUserStoreService userStoreService;

        /// <summary>
        /// Class specific flags and properties.
        /// </summary>
        private static object subscriber = new object();                                    // messenger subscriber for state save/restore/reset

        /// <summary>
        /// Starts as true, so ShowPlanWaitAsync returns Skipped until Reset clears it.
        /// ShowPlanWaitAsync sets it again the first time it gets past that check.
        /// </summary>
        public static bool PlanWaitShownOnce { get; private set; } = true;

        /// <summary>
        /// Runs when the app-reset message arrives, which lets the plan wait page be offered once
        /// more.
        /// </summary>
        public static void Reset()
        {
            PlanWaitShownOnce = false;
        }

        static RegisterNew()
        {
            // The static subscriber object keeps this subscription for the life of the process.
            // The handler does nothing but call Reset.
            MessagingCenter.Subscribe<object>(subscriber, "ZendaNex.AppReset", (sender) => { Reset(); });
        }

        /// <summary>
        /// Specific commands for each screen layout.
        /// </summary>
        public ICommand WelcomeTrialStart { get; protected set; }

        /// <summary>
        /// The constructor or init assigns these command properties, and the page views bind to
        /// them. The Popped commands complete the modal task; the others navigate, purchase or end
        /// the flow.
        /// </summary>
        public ICommand WelcomeTrialSkip { get; protected set; }
        public ICommand WelcomeTrialLogin { get; protected set; }

        public ICommand BetterTrialStart { get; protected set; }
        public ICommand BetterTrialSkip { get; protected set; }

        public ICommand BetterPopped { get; protected set; }

        public ICommand TrialLogin { get; protected set; }

        public ICommand InfoContinue { get; protected set; }

        public ICommand InfoPopped { get; protected set; }

        public ICommand PlansSelect { get; protected set; }
        public ICommand PlansContinue { get; protected set; }

        public ICommand PlanWaitSkip { get; protected set; }
        public ICommand PlanWaitContinue { get; protected set; }

        public ICommand PlanWaitPopped { get; protected set; }

        public ICommand TrialWaitSkip { get; protected set; }
        public ICommand TrialWaitContinue { get; protected set; }

        public ICommand TrialWaitPopped { get; protected set; }

        public ICommand RedeemCodeContinue { get; protected set; }
        public ICommand RedeemCodeSkip { get; protected set; }

        public ICommand RedeemCodePopped { get; protected set; }

        public ICommand SpecialOfferContinue { get; protected set; }
        public ICommand SpecialOfferSkip { get; protected set; }

        public ICommand SpecialOfferPopped { get; protected set; }

        public ICommand VerifyEmailContinue { get; protected set; }
        public ICommand VerifyEmailSkip { get; protected set; }

        public ICommand VerifyEmailPopped { get; protected set; }

        //----------------------------------------------------------------------
        #region Products

        private Product trialProduct;
        /// <summary>
        /// Each product category keeps the list shown to the user and one current product.
        /// updateProductsFromStoreAsync fills all three pairs from server and store data.
        /// </summary>
        private ObservableCollection<Product> trialProducts;
        private Product consumableProduct;
        private ObservableCollection<Product> consumableProducts;
        private Product subscriptionProduct;
        private ObservableCollection<Product> subscriptionProducts;

        /// <summary>
        /// Makes selection the only Selected product in collection, matched by identifier. Every
        /// entry with a different ProductIdentifier is cleared, and selection is set even if it is
        /// not in collection. A null selection changes nothing. A null collection only sets the
        /// flag on selection.
        /// </summary>
        private void updateSelectedProperty(ObservableCollection<Product> collection, Product selection)
        {
            if (selection == null)
            {
                return;
            }

            if (collection != null)
            {
                foreach (Product product in collection)
                {
                    if (product.ProductIdentifier != selection.ProductIdentifier)
                    {
                        product.Selected = false;
                    }
                }
            }

            selection.Selected = true;
        }

        public Product TrialProduct
        {
            get => trialProduct;
            protected set
            {
                // SetField reports whether the value changed, and only then are the flags synced
                // and the texts re-raised. TrialDisclaimer, BetterText and SpecialOfferSkipText
                // all read TrialProduct, so bindings would show stale text without these
                // notifications.
                if (SetField(ref trialProduct, value))
                {
                    updateSelectedProperty(trialProducts, value);
                    OnPropertyChanged(nameof(TrialDisclaimer));
                    OnPropertyChanged(nameof(BetterText));
                    OnPropertyChanged(nameof(SpecialOfferSkipText));
                }
            }
        }
        public ObservableCollection<Product> TrialProducts
        {
            get => trialProducts;
            protected set
            {
                // HasMultipleTrialProducts depends on the count of the new collection, so it is
                // re-raised with it.
                if (SetField(ref trialProducts, value))
                {
                    OnPropertyChanged(nameof(HasMultipleTrialProducts));
                }
            }
        }
        /// <summary>
        /// A null collection gives false, because the lifted comparison null &gt; 1 is false. Only
        /// two or more products give true, which is what sends InfoContinue to the plan picker.
        /// </summary>
        public bool HasMultipleTrialProducts => trialProducts?.Count > 1;

        public Product ConsumableProduct
        {
            get => consumableProduct;
            protected set
            {
                if (SetField(ref consumableProduct, value))
                {
                    // The flags are synced against the ConsumableProducts currently stored.
                    // updateProductsFromStoreAsync therefore assigns the list before the product.
                    updateSelectedProperty(consumableProducts, value);
                    // SpecialOfferContinueText reads ConsumableProduct, so the button text is
                    // refreshed with it.
                    OnPropertyChanged(nameof(SpecialOfferContinueText));
                }
            }
        }
        public ObservableCollection<Product> ConsumableProducts
        {
            get => consumableProducts;
            protected set
            {
                if (SetField(ref consumableProducts, value))
                {
                    OnPropertyChanged(nameof(HasMultipleConsumableProducts));
                }
            }
        }
        public bool HasMultipleConsumableProducts => consumableProducts?.Count > 1;

        public Product SubscriptionProduct
        {
            get => subscriptionProduct;
            protected set
            {
                if (SetField(ref subscriptionProduct, value))
                {
                    // No text property depends on SubscriptionProduct, so this setter only updates
                    // the selection flags.
                    updateSelectedProperty(subscriptionProducts, value);
                }
            }
        }
        public ObservableCollection<Product> SubscriptionProducts
        {
            get => subscriptionProducts;
            protected set
            {
                if (SetField(ref subscriptionProducts, value))
                {
                    OnPropertyChanged(nameof(HasMultipleSubscriptionProducts));
                }
            }
        }
        public bool HasMultipleSubscriptionProducts => subscriptionProducts?.Count > 1;

        /// <summary>
        /// Store type of each category as the server reports it. EComm routes lookups and purchases
        /// to the e-commerce path; any other value or null uses in-app purchase.
        /// </summary>
        public ProductType? ConsumableProductsProductType { get; protected set; }
        public ProductType? SubscriptionProductsProductType { get; protected set; }
        public ProductType? TrialProductsProductType { get; protected set; }

        #endregion

        //----------------------------------------------------------------------
        #region Properties

        public bool UseWelcomeTrial { get; protected set; }

        /// <summary>
        /// Partner config switches copied in createRegisterNewAsync. UseRedemptionCode arms
        /// RedeemAfterSignIn. UseAutomaticRedemptionCode lets handleSignInCompleteAsync redeem
        /// RedemptionCode without showing the redeem page.
        /// </summary>
        public bool UseRedemptionCode { get; protected set; }
        public bool UseAutomaticRedemptionCode { get; protected set; }

        public string TrialSignupAuthText { get; protected set; }
        public string TrialSignupEmailText { get; protected set; }

        public bool IsRedeemBackVisible { get; protected set; }
        /// <summary>
        /// Defaults to true. The login-redeem and redeem-code entry points turn it off and show the
        /// back button instead.
        /// </summary>
        public bool IsRedeemSkipVisible { get; protected set; } = true;

        /// <summary>
        /// Set by CreateWelcomePageAsync, CreateLoginRedeemPageAsync or ShowRedeemCodeAsync. It is
        /// used for automatic redemption and logged with the redeem continue event.
        /// </summary>
        public string RedemptionCode { get; protected set; }

        /// <summary>
        /// Process to handle purchasing and/or redeeming after sign-in is complete.
        /// Once a purchase or redemption is attempted, these flags are set to false,
        /// so that future sign-in attempts will not trigger another purchase or redemption.
        /// </summary>
        public bool PurchaseAfterSignIn { get; protected set; }
        /// <summary>
        /// When PurchaseAfterSignIn is true, this picks what handleSignInCompleteAsync buys: the
        /// consumable when true, the trial product otherwise. OnTrackPurchase and
        /// OnProductPurchasedAsync also branch on it.
        /// </summary>
        public bool PurchaseConsumable { get; protected set; }
        /// <summary>
        /// When true, handleSignInCompleteAsync goes to the redeem step after the purchase check
        /// finds nothing to buy.
        /// </summary>
        public bool RedeemAfterSignIn { get; protected set; }

        public string TrialDisclaimerTitle
        {
            get
            {
                // Needs a loaded TrialProduct. The extended localized price is the only value
                // placed into the title format.
                string period = TrialProduct.LocalizedPriceExtended;
                return string.Format(CultureInfo.InvariantCulture, StringResources.OBETrialDisclaimerTitleFormat, period);
            }
        }

        /// <summary>
        /// Like "You will not be charged until <trial period> is over and <art included in plan>, which will be debited from your Credits. You will be charged $xx.xx for this plan after the trial period ends."
        /// </summary>
        public string TrialDisclaimer
        {
            get
            {
                // Reads TrialProduct without a null check, so it needs a trial product to be
                // loaded.
                string period = TrialProduct.LocalizedTrialPeriod;
                string price = TrialProduct.LocalizedPriceExtended;
                // Null and zero both count as absent and become an empty string, so the branches
                // below only test for emptiness.
                string credits = TrialProduct.SubscriptionCredits is null || TrialProduct.SubscriptionCredits.Value == 0 ? string.Empty : TrialProduct.SubscriptionCredits.Value.ToString(CultureInfo.InvariantCulture);
                string storage = TrialProduct.SubscriptionStorageCapacity is null || TrialProduct.SubscriptionStorageCapacity.Value == 0 ? string.Empty : TrialProduct.LocalizedSubscriptionStorageCapacity;
                string description;
                // Picks the plan description: credits and storage together, credits only, storage
                // only, or the product title when neither is set. For example, 10 credits and 0
                // storage use the credits-only format with "10".
                if (!string.IsNullOrEmpty(credits))
                {
                    if (!string.IsNullOrEmpty(storage))
                    {
                        description = string.Format(CultureInfo.InvariantCulture, StringResources.OBEStorageAndCreditsProductFormat, credits, storage);
                    }
                    else
                    {
                        description = string.Format(CultureInfo.InvariantCulture, StringResources.OBECreditsProductFormat, credits);
                    }
                }
                else if (!string.IsNullOrEmpty(storage))
                {
                    description = string.Format(CultureInfo.InvariantCulture, StringResources.OBEStorageProductFormat, storage);
                }
                else
                {
                    description = TrialProduct.LocalizedTitle;
                }
                // The message takes trial period, extended price and the chosen description, in
                // that order.
                return string.Format(CultureInfo.InvariantCulture, StringResources.OBETrialDisclaimerMessageFormat, period, price, description);
            }
        }

        public string BetterText
        {
            get
            {
                // Needs TrialCredits and SubscriptionStorageCapacity to have values, because
                // .Value is read directly.
                string period = TrialProduct.LocalizedTrialPeriod;
                string freeCredits = TrialProduct.TrialCredits.Value.ToString(CultureInfo.InvariantCulture);
                string monthlyStorage = TrialProduct.LocalizedSubscriptionStorageCapacity;
                // The bonus is twice the raw storage capacity number, so a capacity of 50 gives
                // "100". Unlike monthlyStorage, it is not localized.
                string storageBonus = (2 * TrialProduct.SubscriptionStorageCapacity.Value).ToString(CultureInfo.InvariantCulture);
                return string.Format(CultureInfo.InvariantCulture, StringResources.OBEBetterMessageFormat, period, freeCredits, monthlyStorage, storageBonus);
            }
        }

        /// <summary>
        /// Filled from the offer in acquireSpecialOfferProductsOrAlertFailureAsync. Resource
        /// strings stand in when the offer leaves them null.
        /// </summary>
        public string SpecialOfferTitle { get; protected set; }
        public string SpecialOfferText { get; protected set; }
        public string SpecialOfferContinueText
        {
            get
            {
                // Needs ConsumableProduct. A product with a credit count gets a credits label with
                // its price, singular for exactly 1 and plural otherwise. A product without
                // credits shows its title and price.
                int? credits = ConsumableProduct.Credits;
                if (credits.HasValue)
                {
                    int count = credits.Value;
                    string price = ConsumableProduct.LocalizedPrice;
                    string format = count == 1 ? StringResources.OBESpecialOfferContinueCeditsSingularActionFormat : StringResources.OBESpecialOfferContinueCeditsPluralActionFormat;
                    return string.Format(CultureInfo.InvariantCulture, format, count, price);
                }
                else
                {
                    string titleAndPrice = ConsumableProduct.LocalizedTitleAndPrice;
                    return string.Format(CultureInfo.InvariantCulture, StringResources.OBESpecialOfferContinueActionFormat, titleAndPrice);
                }
            }
        }
        public string SpecialOfferSkipText
        {
            get
            {
                // With no trial product loaded, the skip button reads as a plain skip-for-now
                // action.
                if (TrialProduct != null)
                {
                    string period = TrialProduct.LocalizedTrialPeriod;
                    // A positive trial credit count picks the singular format for exactly 1 and
                    // the plural format otherwise. Zero or missing credits use the format that
                    // names the trial period.
                    if (TrialProduct.TrialCredits != null && TrialProduct.TrialCredits.Value > 0)
                    {
                        int count = TrialProduct.TrialCredits.Value;
                        string format = count == 1 ? StringResources.OBESpecialOfferSkipCreditsSingularActionFormat : StringResources.OBESpecialOfferSkipCreditsPluralActionFormat;
                        return string.Format(CultureInfo.InvariantCulture, format, count);
                    }
                    else
                    {
                        return string.Format(CultureInfo.InvariantCulture, StringResources.OBESpecialOfferSkipNoCreditsActionFormat, period);
                    }
                }
                return StringResources.OBESkipForNowAction;
            }
        }

        public string SpecialOfferSkipSubText
        {
            get
            {
                // Returns null when no trial product is loaded.
                if (TrialProduct != null)
                {
                    string period = TrialProduct.LocalizedTrialPeriod;
                    return string.Format(CultureInfo.InvariantCulture, StringResources.OBETrialPeriodFormat, period);
                }

                return null;
            }
        }

        public string PlanWaitText
        {
            get
            {
                // Null covers both a missing UserInfo and a missing FreeStorageDays. Only exactly
                // 1 day uses the singular format, so 0 days uses the plural one.
                int? freeDays = accountService.UserInfo?.FreeStorageDays;
                if (freeDays is null)
                {
                    return StringResources.OBEPlanWaitNoFreeStorageDaysMessage;
                }
                else
                {
                    string format = freeDays == 1 ? StringResources.OBEPlanWaitFreeStorageDaysSingularMessageFormat : StringResources.OBEPlanWaitFreeStorageDaysPluralMessageFormat;
                    return string.Format(CultureInfo.InvariantCulture, format, freeDays);
                }
            }
        }

        public string TrialWaitText
        {
            get
            {
                // Needs userStoreService from init, and a loaded TrialProduct whose TrialCredits
                // has a value.
                VideoQuality videoQuality = userStoreService.GetVideoQuality();
                var user = accountService.UserInfo;
                int accountCredits = user?.Credits ?? 0;

                // recordingCredits = the number of credits required to record the video in current quality
                int recordingCredits = user?.CreditsPerVideoQuality?.GetCreditsForVideoQuality(videoQuality) ?? 1;
                // Missing user data counts as 0 account credits and 1 credit per recording.
                bool canUseAccountCredits = true;
                // Account credits count only when the user has some but not enough. With 1 owned
                // and 3 needed, 2 more are needed and the additional-credits wording is used. With
                // 0 owned, or 5 owned and 3 needed, the need goes back to the full 3 and the plain
                // credits wording is used.
                int additionalCreditsNeeded = recordingCredits - accountCredits;
                if(accountCredits == 0 || additionalCreditsNeeded <= 0)
                {
                    canUseAccountCredits = false;
                    additionalCreditsNeeded = recordingCredits;
                }
                // Full HD quality picks the FHD variant of each message. Each pair splits into
                // singular for exactly 1 and plural otherwise.
                bool isFullHdQuality = videoQuality == VideoQuality.FHD;
                int trialCredits = TrialProduct.TrialCredits.Value;

                string recordText;
                if (canUseAccountCredits)
                {
                    if(isFullHdQuality)
                    {
                        recordText = additionalCreditsNeeded == 1 ? StringResources.OBETrialWaitAdditionalCreditsFHDSingularMessageFormat : StringResources.OBETrialWaitAdditionalCreditsFHDPluralMessageFormat;
                    }
                    else
                    {
                        recordText = additionalCreditsNeeded == 1 ? StringResources.OBETrialWaitAdditionalCreditsSingularMessageFormat : StringResources.OBETrialWaitAdditionalCreditsPluralMessageFormat;
                    }
                }
                else
                {
                    if(isFullHdQuality)
                    {
                        recordText = additionalCreditsNeeded == 1 ? StringResources.OBETrialWaitCreditsFHDSingularMessageFormat : StringResources.OBETrialWaitCreditsFHDPluralMessageFormat;
                    }
                    else
                    {
                        recordText = additionalCreditsNeeded == 1 ? StringResources.OBETrialWaitCreditsSingularMessageFormat : StringResources.OBETrialWaitCreditsPluralMessageFormat;
                    }
                    
                }
                // The chosen format receives the number of credits still needed.
                string addCreditsText = string.Format(CultureInfo.InvariantCulture, recordText, additionalCreditsNeeded);

                // The trial's gifted credits get a sentence of their own, singular for exactly 1.
                string giftCreditsFormat = trialCredits == 1 ? StringResources.OBETrialWaitGetCeditsSingularFormat : StringResources.OBETrialWaitGetCeditsPluralFormat;
                string giftedCreditsText = string.Format(CultureInfo.InvariantCulture, giftCreditsFormat, trialCredits);

                string trialsWaitText = addCreditsText;
                // The two sentences are joined by a single space when the second one is not empty.
                if (!string.IsNullOrEmpty(giftedCreditsText))
                {
                    trialsWaitText += " " + giftedCreditsText;
                }

                return trialsWaitText;
            }
        }

        public string VerifyEmailText
        {
            get
            {
                // Defaults to 1 when there is no user info or no pending count, which selects the
                // singular message.
                int count = accountService.UserInfo?.PendingEmailVerifyFreeCredits ?? 1;
                string format = count == 1 ? StringResources.OBEVerifyEmailFreeCreditsSingularMessageFormat : StringResources.OBEVerifyEmailFreeCreditsPluralMessageFormat;
                return string.Format(CultureInfo.InvariantCulture, format, count);
            }
        }

        #endregion

        //----------------------------------------------------------------------
        #region Initialization

        public RegisterNew(RegisterNewFlow flow, bool signedIn, AnalyticsAttributionData attributionData = null) : base()
        {
            // Flow decides which Popped command can run, because each Popped canExecute compares
            // against the flow captured here. Flow is also sent as tracking data when the flow
            // ends.
            Flow = flow;
            AttributionData = attributionData;

            // Each Popped command releases the event subscriptions and completes the modal task
            // with modalResult. TrySetResult ignores any later attempt to complete the same task.
            WelcomePopped = new Command(
                execute: () =>
                {
                    unsubscribeEvents();
                    modalComplete.TrySetResult(modalResult);
                },
                canExecute: () => flow == RegisterNewFlow.Register);

            CreatePopped = new Command(
                execute: () =>
                {
                    unsubscribeEvents();
                    modalComplete.TrySetResult(modalResult);
                },
                canExecute: () => flow == RegisterNewFlow.Create);

            LoginPopped = new Command(
                execute: () =>
                {
                    unsubscribeEvents();
                    modalComplete.TrySetResult(modalResult);
                },
                canExecute: () => flow == RegisterNewFlow.Login);

            // init replaces the Back, WelcomeStart and LoginPopped created here with flow-aware
            // versions before the constructor returns.
            Back = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                await popPageAsync().ConfigureAwait(true);
            }));

            // init does not reassign ResetPassword, so this definition is the one used.
            ResetPassword = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Login_Reset_Password_Clicked");

                await pushPageAsync<RegisterNew_ForgotPassword>().ConfigureAwait(true);
            }));

            WelcomeStart = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Welcome_Continue_Clicked");

                WebViewAfterSignIn = UseWebView;

                if (IsSignedIn)
                {
                    // proceed, already logged in
                    await handleSignInCompleteAsync().ConfigureAwait(true);
                    return;
                }

                IsCreateSkipVisible = false;

                if (UseLogin)
                {
                    await pushPageAsync<RegisterNew_Login>().ConfigureAwait(true);
                }
                else
                {
                    await pushPageAsync<RegisterNew_Create>().ConfigureAwait(true);
                }
            }));
            // WelcomeSkip, Login and CreateSkip are defined only here. Each one logs its event and
            // either ends the flow as Skipped or pushes the login page.
            WelcomeSkip = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Welcome_Skip_Clicked");

                await popAllPagesAsync(RegisterNewResult.Skipped).ConfigureAwait(true);
            }));

            Login = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Login_Clicked");

                await pushPageAsync<RegisterNew_Login>().ConfigureAwait(true);
            }));

            CreateSkip = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Create_Account_Skip_Clicked");

                await popAllPagesAsync(RegisterNewResult.Skipped).ConfigureAwait(true);
            }));

            // Set from the caller. The welcome, trial, offer and wait commands branch on it when
            // they run.
            IsSignedIn = signedIn;

            // init resolves the remaining services and builds the full command set for every flow.
            init(flow, signedIn, attributionData);

            // do these after init so LaunchData is valid
            subscribeEvents(); // we always need to subscribe to prevent double canceled on modalComplete
        }

        private void init(RegisterNewFlow flow, bool signedIn, AnalyticsAttributionData attributionData = null)
        {
            accountSubscriptionService = Host.Services.GetRequiredService<IAccountSubscriptionService>();
            productClient = Host.Services.GetRequiredService<IProductClient>();
            offerClient = Host.Services.GetRequiredService<IOfferClient>();
            userStoreService = Host.Services.GetRequiredService<IUserStoreService>();
            // Prefills the registration email from any stored account.
            UserInfo.Email = userStoreService.GetUserAccount()?.Email;

            // LoginPopped is rebuilt so that it can also complete the login-redeem flow.
            LoginPopped = new Command(
                execute: () =>
                {
                    unsubscribeEvents();
                    modalComplete.TrySetResult(modalResult);
                },
                canExecute: () => flow == RegisterNewFlow.Login || flow == RegisterNewFlow.LoginRedeem);

            BetterPopped = new Command(
                execute: () =>
                {
                    unsubscribeEvents();
                    modalComplete.TrySetResult(modalResult);
                },
                canExecute: () => flow == RegisterNewFlow.Better);

            PlanWaitPopped = new Command(
                execute: () =>
                {
                    unsubscribeEvents();
                    modalComplete.TrySetResult(modalResult);
                },
                canExecute: () => flow == RegisterNewFlow.PlanWait);

            TrialWaitPopped = new Command(
                execute: () =>
                {
                    unsubscribeEvents();
                    modalComplete.TrySetResult(modalResult);
                },
                canExecute: () => flow == RegisterNewFlow.TrialWait);

            InfoPopped = new Command(
                execute: () =>
                {
                    unsubscribeEvents();
                    modalComplete.TrySetResult(modalResult);
                },
                canExecute: () => flow == RegisterNewFlow.Trial);

            RedeemCodePopped = new Command(
                execute: () =>
                {
                    unsubscribeEvents();
                    modalComplete.TrySetResult(modalResult);
                },
                canExecute: () => flow == RegisterNewFlow.Redeem);

            SpecialOfferPopped = new Command(
                execute: () =>
                {
                    unsubscribeEvents();
                    modalComplete.TrySetResult(modalResult);
                },
                canExecute: () => flow == RegisterNewFlow.SpecialOffer);

            VerifyEmailPopped = new Command(
                execute: () =>
                {
                    unsubscribeEvents();
                    modalComplete.TrySetResult(modalResult);
                },
                canExecute: () => flow == RegisterNewFlow.VerifyEmail);

            // In the login-redeem flow, Back ends the whole flow as Canceled. Every other flow
            // pops one page.
            Back = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                if (flow == RegisterNewFlow.LoginRedeem)
                {
                    await popAllPagesAsync(RegisterNewResult.Canceled).ConfigureAwait(true);
                }
                else
                {
                    await popPageAsync().ConfigureAwait(true);
                }
            }));

            WelcomeStart = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Welcome_Continue_Clicked");

                // Clears any queued purchase and arms redemption and the web view. After sign-in,
                // handleSignInCompleteAsync then goes straight to redeem or the web view.
                PurchaseAfterSignIn = false;
                RedeemAfterSignIn = UseRedemptionCode;
                WebViewAfterSignIn = UseWebView;

                if (IsSignedIn)
                {
                    // proceed, already logged in
                    await handleSignInCompleteAsync().ConfigureAwait(true);
                    return;
                }

                // A skip option on the create or login page appears only when IsPartnerRenraDex is
                // true.
                IsCreateSkipVisible = IsPartnerRenraDex;

                if (UseLogin)
                {
                    await pushPageAsync<RegisterNew_Login>().ConfigureAwait(true);
                }
                else
                {
                    await pushPageAsync<RegisterNew_Create>().ConfigureAwait(true);
                }
            }));

            // The trial-start commands load the trial product first. They push the trial info page
            // only if that succeeds.
            WelcomeTrialStart = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Trial_Welcome_Continue_Clicked");

                await showTrialInfoAsync().ConfigureAwait(true);
            }));

            WelcomeTrialSkip = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Trial_Welcome_Skip_Clicked");

                // Skipping the trial still leads to account creation, with a skip option and no
                // purchase after sign-in.
                IsCreateSkipVisible = true;
                PurchaseAfterSignIn = false;

                if (UseLogin)
                {
                    await pushPageAsync<RegisterNew_Login>().ConfigureAwait(true);
                }
                else
                {
                    await pushPageAsync<RegisterNew_Create>().ConfigureAwait(true);
                }
            }));

            BetterTrialStart = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Trial_Better_Continue_Clicked");

                await showTrialInfoAsync().ConfigureAwait(true);
            }));

            BetterTrialSkip = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Trial_Better_Skip_Clicked");

                await popAllPagesAsync(RegisterNewResult.Skipped).ConfigureAwait(true);
            }));

            TrialLogin = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Trial_Login_Clicked");

                // Signing in from the trial login buys the trial product. WelcomeTrialLogin below
                // signs in without buying.
                PurchaseAfterSignIn = true;
                PurchaseConsumable = false;

                await pushPageAsync<RegisterNew_Login>().ConfigureAwait(true);
            }));

            WelcomeTrialLogin = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Trial_Welcome_Login_Clicked");

                PurchaseAfterSignIn = false;
                PurchaseConsumable = false;

                await pushPageAsync<RegisterNew_Login>().ConfigureAwait(true);
            }));

            InfoContinue = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                // The log reads TrialProduct directly, so this command relies on the trial product
                // having been acquired first.
                logEvent("Register_Trial_Info_Continue_Clicked", new Dictionary<string, object>
                {
                    ["Product_ID"] = TrialProduct.ProductIdentifier
                });

                // Several trial plans lead to the plan picker. Otherwise a signed-in user buys at
                // once, and a signed-out user goes to login or trial-create with a purchase queued
                // for after sign-in.
                if (HasMultipleTrialProducts)
                {
                    await pushPageAsync<RegisterNew_TrialPlans>().ConfigureAwait(true);
                }
                else if (IsSignedIn)
                {
                    purchaseIAPOrEcommProduct(TrialProduct, TrialProductsProductType);
                }
                else
                {
                    PurchaseAfterSignIn = true;
                    PurchaseConsumable = false;

                    if (UseLogin)
                    {
                        await pushPageAsync<RegisterNew_Login>().ConfigureAwait(true);
                    }
                    else
                    {
                        await pushPageAsync<RegisterNew_TrialCreate>().ConfigureAwait(true);
                    }
                }
            }));

            // Setting TrialProduct clears Selected on every other plan through
            // updateSelectedProperty.
            PlansSelect = new Command<Product>((Product product) =>
            {
                logEvent("Register_Trial_Plans_Plan_Selected", new Dictionary<string, object>
                {
                    ["Product_ID"] = product?.ProductIdentifier
                });

                TrialProduct = product;
            });

            PlansContinue = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                // The logged ID comes from the first Selected plan, so at least one plan in
                // TrialProducts is expected to be Selected.
                logEvent("Register_Trial_Plans_Continue_Clicked", new Dictionary<string, object>
                {
                    ["Product_ID"] = TrialProducts.Where(x => x.Selected).FirstOrDefault().ProductIdentifier
                });

                // Same sign-in split as InfoContinue, using the plan chosen through PlansSelect.
                if (IsSignedIn)
                {
                    purchaseIAPOrEcommProduct(TrialProduct, TrialProductsProductType);
                }
                else
                {
                    PurchaseAfterSignIn = true;
                    PurchaseConsumable = false;

                    if (UseLogin)
                    {
                        await pushPageAsync<RegisterNew_Login>().ConfigureAwait(true);
                    }
                    else
                    {
                        await pushPageAsync<RegisterNew_TrialCreate>().ConfigureAwait(true);
                    }
                }
            }));

            PlanWaitContinue = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Plan_Wait_Continue_Clicked");

                bool? result;
                // If the user's new subscriptions are managed on this device and subscriptions can
                // be made, the store management popup opens. Otherwise the learn-more subscription
                // web page opens.
                if (accountService.UserInfo?.NewSubscriptionsAreThisDeviceManaged == true && CanMakeSubscriptions)
                {
                    result = await ShowManageSubscriptionsPopupAsync().ConfigureAwait(true);
                }
                else
                {
                    result = await accountSubscriptionService.OpenSubscriptionWebPageAsync(SubscriptionUrlType.LearnMore).ConfigureAwait(true);
                }

                // A null result leaves the page open. True ends the flow as
                // AccountCreatedSpecialOfferTaken and false as Skipped.
                if (result.HasValue)
                {
                    await popAllPagesAsync(result.Value ? RegisterNewResult.AccountCreatedSpecialOfferTaken : RegisterNewResult.Skipped).ConfigureAwait(true);
                }
            }));

            PlanWaitSkip = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Plan_Wait_Skip_Clicked");

                // A signed-in user leaves the flow. A signed-out user goes on to account creation
                // with no purchase queued and no skip option.
                if (IsSignedIn)
                {
                    await popAllPagesAsync(RegisterNewResult.Skipped).ConfigureAwait(true);
                }
                else
                {
                    IsCreateSkipVisible = false;
                    PurchaseAfterSignIn = false;

                    await pushPageAsync<RegisterNew_Create>().ConfigureAwait(true);
                }
            }));

            TrialWaitContinue = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Trial_Wait_Continue_Clicked");

                await showTrialInfoAsync().ConfigureAwait(true);
            }));

            TrialWaitSkip = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Trial_Wait_Skip_Clicked");

                // Same branching as PlanWaitSkip.
                if (IsSignedIn)
                {
                    await popAllPagesAsync(RegisterNewResult.Skipped).ConfigureAwait(true);
                }
                else
                {
                    IsCreateSkipVisible = false;
                    PurchaseAfterSignIn = false;

                    await pushPageAsync<RegisterNew_Create>().ConfigureAwait(true);
                }
            }));

            // Logs the current code, then runs the optional web view, which ends the flow as
            // AccountCreated on every path.
            RedeemCodeContinue = new AsyncCommand<bool>((bool redeemed) => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Redeem_Continue_Clicked", new Dictionary<string, object>
                {
                    ["Code"] = RedemptionCode
                });

                await doOptionalWebViewAsync().ConfigureAwait(true);
            }));

            RedeemCodeSkip = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Redeem_Skip_Clicked");

                // The confirm alert is logged when shown and again when closed, with its boolean
                // result.
                logEvent("Register_Redeem_Skip_Confirm_Shown");
                bool skip = await alertViewService.ShowAlertAsync(StringResources.OBERedeemCodeSkipTitle, StringResources.OBERedeemCodeSkipMessage, StringResources.SkipAction, StringResources.RedeemAction).ConfigureAwait(true);
                logEvent("Register_Redeem_Skip_Confirm_Closed", new Dictionary<string, object>
                {
                    ["Result"] = skip
                });

                // Only a true result from the alert ends the flow. Any other result leaves the
                // user on the redeem page.
                if (skip)
                {
                    await popAllPagesAsync(RegisterNewResult.AccountCreated).ConfigureAwait(true);
                }
            }));

            SpecialOfferContinue = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Special_Offer_Continue_Clicked", new Dictionary<string, object>
                {
                    ["Offer_ID"] = LaunchData.SpecialOfferID
                });

                // Queues a consumable purchase. A signed-in user buys at once through
                // handleSignInCompleteAsync. A signed-out user sees the create page first, and the
                // purchase follows the sign-in event.
                IsCreateSkipVisible = false;
                PurchaseAfterSignIn = true;
                PurchaseConsumable = true;

                if (IsSignedIn)
                {
                    await handleSignInCompleteAsync().ConfigureAwait(true);
                }
                else
                {
                    await pushPageAsync<RegisterNew_Create>().ConfigureAwait(true);
                }
            }));

            SpecialOfferSkip = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Special_Offer_Skip_Clicked", new Dictionary<string, object>
                {
                    ["Offer_ID"] = LaunchData.SpecialOfferID
                });

                // With a trial product loaded, an ineligible user only sees an alert and stays on
                // the offer page, while an eligible user moves to trial info. With no trial
                // product, the flow ends as AccountCreated.
                if (TrialProduct != null)
                {
                    if (!isTrialEligible)
                    {
                        await showTrialNotEligibleAlertAsync().ConfigureAwait(true);
                    }
                    else
                    {
                        await showTrialInfoAsync().ConfigureAwait(true);
                    }
                }
                else
                {
                    await popAllPagesAsync(RegisterNewResult.AccountCreated).ConfigureAwait(true);
                }
            }));

            VerifyEmailContinue = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Verify_Email_Continue_Clicked");

                // Refreshes the account so that PendingEmailVerifyFreeCredits reflects the
                // server's current state.
                await accountService.FetchAccountStatusAsync().ConfigureAwait(true);

                // A positive pending count means the email is still unverified. A missing UserInfo
                // or count compares as false, so the flow ends as SpecialOfferTaken.
                if (accountService.UserInfo?.PendingEmailVerifyFreeCredits > 0)
                {
                    // still not verified
                    await alertViewService.ShowAlertAsync(StringResources.OBEUnverifiedAccountErrorTitle, StringResources.OBEUnverifiedAccountErrorMessage, StringResources.OkAction).ConfigureAwait(true);
                    return;
                }

                await popAllPagesAsync(RegisterNewResult.SpecialOfferTaken).ConfigureAwait(true);
            }));

            VerifyEmailSkip = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                logEvent("Register_Verify_Email_Skip_Clicked");

                await popAllPagesAsync(RegisterNewResult.Skipped).ConfigureAwait(true);
            }));
        }

        /// <summary>
        /// Guards subscribeEvents and unsubscribeEvents. Repeated calls from the constructor, the
        /// Popped commands and Dispose change nothing after the first.
        /// </summary>
        private bool subscribedEvents = false;

        /// <summary>
        /// While subscribed, the instance receives sign-in results, automatic display of in-app
        /// messages is off and the server action queue is paused. unsubscribeEvents undoes all
        /// three.
        /// </summary>
        private void subscribeEvents()
        {
            if(subscribedEvents)
            {
                return;
            }
            accountService.SignInComplete += AccountService_SignInComplete;
            iterableSDKService.SetInAppMessageAutoDisplay(false);
            restService.PauseServerActionQueue();
            subscribedEvents = true;
        }

        private void unsubscribeEvents()
        {
            if(!subscribedEvents)
            {
                return;
            }
            accountService.SignInComplete -= AccountService_SignInComplete;
            restService.ResumeServerActionQueue();
            iterableSDKService.SetInAppMessageAutoDisplay(true);
            subscribedEvents = false;
        }

        /// <summary>
        /// Disposal releases the subscriptions, so a finished flow stops reacting to sign-in events
        /// and the action queue resumes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                unsubscribeEvents();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Handles every sign-in result from the account service. A failure while connected shows
        /// the error, if there is one, and keeps the user on the current page. A failure while
        /// offline, or a success, continues with handleSignInCompleteAsync.
        /// </summary>
        private async void AccountService_SignInComplete(object sender, SignInEventArgs e)
        {
            if (!e.IsSignedIn)
            {
                // failed to sign in
                if (await connectivityService.GetIsConnectedAsync().ConfigureAwait(true))
                {
                    // error occurred while online
                    if (!string.IsNullOrEmpty(e.Error))
                    {
                        await alertViewService.ShowAlertAsync(e.ActionType == SignInActionType.SignUp ? StringResources.OBESignUpErrorTitle : StringResources.OBESignInErrorTitle, e.Error, StringResources.OkAction).ConfigureAwait(true);
                    }
                    return;
                }
            }

            await handleSignInCompleteAsync().ConfigureAwait(true);
        }

        /// <summary>
        /// If WebViewAfterSignIn set, shows web page.
        /// </summary>
        /// <returns></returns>
        private async Task doOptionalWebViewAsync()
        {
            // Any exception in the web view step is logged and swallowed, so the flow still ends
            // as AccountCreated below.
            try
            {
                // do optional web page view, only on Sign-in (logged in account)
                // or after a successful Redeem
                if (WebViewAfterSignIn)
                {
                    // A configured URL takes precedence over a web link ID.
                    string url = WebViewUrl;
                    if (!string.IsNullOrEmpty(url))
                    {
                        // Append mobile access token to the url
                        string authentication = restService.User?.Token;
                        // Appends the user token as an escaped authorization query parameter,
                        // using '&' when the URL already contains '?' and '?' otherwise. Without a
                        // token, the URL is used as is.
                        if (!string.IsNullOrEmpty(authentication))
                        {
                            // add 'authorization=<authentication>'
                            url += (url.Contains("?") ? "&" : "?") + "authorization=" + Uri.EscapeDataString(authentication);
                        }
                    }
                    else if (WebViewLinkID != null)
                    {
                        // Use the web link id to get url
                        do
                        {
                            // Fetches the link URL and offers a retry after each null result.
                            // Cancel leaves url null, and the failure is logged below.
                            url = await webLinkClient.GetUrlAsync(WebViewLinkID.Value).ConfigureAwait(true);
                            if (url == null)
                            {
                                // Failed
                                if (!await alertViewService.ShowAlertAsync(StringResources.ErrorOccuredTitle, StringResources.ErrorOccuredMessage, StringResources.RetryAction, StringResources.CancelAction).ConfigureAwait(true))
                                {
                                    break;
                                }
                            }
                        } while (url == null);

                        if (url == null)
                        {
                            // Report Register_Web_Link_Failed
                            logEvent("Register_Web_Link_Failed");
                        }
                    }

                    if (!string.IsNullOrEmpty(url))
                    {
                        // show the web page
                        bool? result = await deviceInfoService.OpenUrlInWebUIControlAsync(url).ConfigureAwait(true);
                        // Only a true result from the web UI refreshes the account status; false
                        // or null skips it.
                        if (result is true)
                        {
                            await accountService.FetchAccountStatusAsync().ConfigureAwait(true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: RegisterNew.doOptionalWebViewAsync: " + ex);
            }
            // Reached on every path, including when WebViewAfterSignIn is false, so this method
            // always ends the flow.
            await popAllPagesAsync(RegisterNewResult.AccountCreated).ConfigureAwait(true);
        }
        #endregion

        //----------------------------------------------------------------------
        #region Flow

        private bool isTrialEligible => accountService.UserInfo?.Subscription == null;

        /// <summary>
        /// Used when a trial purchase is refused and when an ineligible user skips a special offer.
        /// </summary>
        private Task showTrialNotEligibleAlertAsync()
        {
            return alertViewService.ShowAlertAsync(StringResources.OBETrialIneligibleErrorTitle, StringResources.OBETrialIneligibleErrorMessage, StringResources.OkAction);
        }

        private void purchaseIAPOrEcommProduct(Product product, ProductType? productType)
        {
            // Only products with a trial period are blocked, and only for users who already have a
            // subscription (isTrialEligible false). That user gets an alert on the main thread,
            // and the flow ends as AccountCreated.
            if (!string.IsNullOrEmpty(product.TrialPeriod) && !isTrialEligible)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await showTrialNotEligibleAlertAsync().ConfigureAwait(true);
                    await popAllPagesAsync(RegisterNewResult.AccountCreated).ConfigureAwait(true);
                });
            }
            else
            {
                // The product type picks the purchase path. EComm uses e-commerce; anything else,
                // null included, uses in-app purchase.
                PurchaseProduct(product, productType == ProductType.EComm, AttributionData);
            }
        }


        protected async Task<bool> acquireTrialProductOrAlertFailureAsync()
        {
            // Products are fetched only while no trial product is loaded. A product loaded earlier
            // returns true at once.
            if (TrialProduct == null)
            {
                await AwaitTaskWithActivityIndicatorAsync(async () =>
                {
                    // find product details from server
                    var serverProducts = await productClient.GetAllAsync(LaunchData.PartnerID, LaunchData.VariantID).ConfigureAwait(true);

                    // get product information from store
                    // this will use cache/etc
                    await updateProductsFromStoreAsync(serverProducts).ConfigureAwait(true);
                }).ConfigureAwait(true);

                // If there is still no trial product after the fetch, the failure is logged and an
                // alert is shown without awaiting it.
                if (TrialProduct == null)
                {
                    logEvent("Register_Trial_Product_Acquire_Failed");

                    alertViewService.ShowAlert(null, StringResources.OBETrialErrorMessage, StringResources.OkAction);
                    return false;
                }
            }
            return true;
        }

        protected async Task<bool> acquireSpecialOfferProductsOrAlertFailureAsync()
        {
            // Fetches the special offer only while no consumable product is loaded.
            if (ConsumableProduct == null)
            {
                await AwaitTaskWithActivityIndicatorAsync(async () =>
                {
                    try
                    {
                        // find product details from server
                        var offer = await offerClient.GetAsync(LaunchData.SpecialOfferID).ConfigureAwait(true);
                        // A null offer skips the merge, which leaves ConsumableProduct null and
                        // leads to the failure path below.
                        if (offer is { })
                        {
                            SpecialOfferTitle = offer.Title ?? StringResources.OBESpecialOfferTitle;
                            SpecialOfferText = offer.Text ?? StringResources.OBESpecialOfferMessage;

                            // get product information from store
                            // this will use cache/etc
                            await updateProductsFromStoreAsync(offer.Products).ConfigureAwait(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from the offer fetch or the merge are logged here and reach
                        // the same failure path.
                        Logger.Log("ERROR: RegisterNew.acquireSpecialOfferProductsOrAlertFailureAsync: Exception - " + ex);
                    }
                }).ConfigureAwait(true);

                if (ConsumableProduct == null)
                {
                    logEvent("Register_Special_Offer_Product_Acquire_Failed", new Dictionary<string, object>
                    {
                        ["Offer_ID"] = LaunchData.SpecialOfferID
                    });

                    // The alert is not awaited, and false tells the caller not to show the offer
                    // page.
                    alertViewService.ShowAlert(null, StringResources.OBESpecialOfferErrorMessage, StringResources.OkAction);
                    return false;
                }
            }
            return true;
        }

        protected async Task<bool> showTrialInfoAsync()
        {
            // Returns false without any navigation when the trial product cannot be loaded.
            if (!await acquireTrialProductOrAlertFailureAsync().ConfigureAwait(true))
            {
                return false;
            }

            await pushPageAsync<RegisterNew_TrialInfo>().ConfigureAwait(true);
            return true;
        }

        private async Task handleSignInCompleteAsync()
        {
            // Purchase comes first. The queued consumable or trial product, or the Selected entry
            // of its list, is bought and the method returns, and the purchase callbacks end the
            // flow. When no product is found, control falls through to redeem or the web view.
            if (PurchaseAfterSignIn)
            {
                if (PurchaseConsumable)
                {
                    Product product = ConsumableProduct ?? ConsumableProducts?.Where(x => x.Selected).FirstOrDefault();
                    if (product != null)
                    {
                        purchaseIAPOrEcommProduct(product, ConsumableProductsProductType);
                        return;
                    }
                }
                else
                {
                    Product product = TrialProduct ?? TrialProducts?.Where(x => x.Selected).FirstOrDefault();
                    if (product != null)
                    {
                        purchaseIAPOrEcommProduct(product, TrialProductsProductType);
                        return;
                    }

                }
            }
            // Redemption runs only when it is armed. Otherwise the optional web view ends the
            // flow.
            if (RedeemAfterSignIn)
            {
                await AwaitTaskWithActivityIndicatorAsync(async () =>
                {
                    // Determine whether to automatically redeem code, or to show a conversational redeem code page.
                    bool success = UseAutomaticRedemptionCode && !string.IsNullOrEmpty(RedemptionCode);
                    // Automatic redemption needs UseAutomaticRedemptionCode and a non-empty code.
                    // A non-null redeem result counts as success and leads to the web view.
                    // Anything else shows the redeem code page.
                    if (success)
                    {
                        // automatic redeem code
                        success = await RedemptionController.RedeemCodeAsync(LaunchData.PartnerID, LaunchData.VariantID, RedemptionCode).ConfigureAwait(true) != null;
                    }

                    if (success)
                    {
                        // proceed to next stage, web page
                        await doOptionalWebViewAsync().ConfigureAwait(true);
                    }
                    else
                    {
                        // next, redeem code stage
                        await pushPageAsync<RegisterNew_RedeemCode>().ConfigureAwait(true);
                    }
                }).ConfigureAwait(true);
            }
            else
            {
                await doOptionalWebViewAsync().ConfigureAwait(true);
            }
        }

        protected override void OnTrackPurchase(Product product, AnalyticsAttributionData attributionData)
        {
            base.OnTrackPurchase(product, attributionData);

            // After the base tracking call, a trial start is logged only for non-consumable
            // purchases.
            if (!PurchaseConsumable)
            {
                // track the success in our Analytics
                analyticsEventTrackerService.LogStartTrial(product.Title, product.ProductIdentifier, attributionData, false);
            }
        }

        protected override async Task OnProductPurchasedAsync(object sender, IAPEventArgs args)
        {
            await base.OnProductPurchasedAsync(sender, args).ConfigureAwait(true);

            // A completed purchase ends the flow as AccountCreatedSpecialOfferTaken for a
            // consumable and as AccountCreatedTrial otherwise.
            await popAllPagesAsync(PurchaseConsumable ? RegisterNewResult.AccountCreatedSpecialOfferTaken : RegisterNewResult.AccountCreatedTrial).ConfigureAwait(true);
        }

        protected override async Task OnTransactionFailedAsync(object sender, IAPEventArgs args)
        {
            await base.OnTransactionFailedAsync(sender, args).ConfigureAwait(true);

            // A failed transaction, a failed validation and a cancellation each end the flow as
            // AccountCreated after the base handling.
            await popAllPagesAsync(RegisterNewResult.AccountCreated).ConfigureAwait(true);
        }

        protected override async Task OnValidationFailedAsync(object sender, IAPEventArgs args)
        {
            await base.OnValidationFailedAsync(sender, args).ConfigureAwait(true);

            await popAllPagesAsync(RegisterNewResult.AccountCreated).ConfigureAwait(true);
        }

        protected override async Task OnCanceledAsync(object sender, IAPEventArgs args)
        {
            await base.OnCanceledAsync(sender, args).ConfigureAwait(true);

            await popAllPagesAsync(RegisterNewResult.AccountCreated).ConfigureAwait(true);
        }

        #endregion

        //----------------------------------------------------------------------
        #region Update

        private async Task updateProductsFromStoreAsync(RecorderServiceProductCollectionAll serverProducts)
        {
            try
            {
                Product tempIAPProduct, tempEcommProduct;
                List<Product> storeProductsIAP;
                // In-app purchase data is requested first and e-commerce data second. Each server
                // category is then merged with the list that matches its ProductType.
                var request = RequestProductDataAsync(serverProducts, false).ConfigureAwait(true);
                storeProductsIAP = await request;

                request = RequestProductDataAsync(serverProducts, true).ConfigureAwait(true);
                List<Product> storeProductsEcomm = await request;

                //
                // Merge Consumables
                //

                ConsumableProductsProductType = serverProducts?.Consumables?.ProductType;
                // Each collection is assigned before its single product, so the product setter
                // marks the selection on the new list. The out value from MergeProductData becomes
                // the current product.
                ConsumableProducts = new ObservableCollection<Product>(MergeProductData(serverProducts?.Consumables?.Entries, (ConsumableProductsProductType == ProductType.EComm) ? storeProductsEcomm : storeProductsIAP, out tempIAPProduct));
                ConsumableProduct = tempIAPProduct;

                //
                // Merge Subscriptions
                //

                SubscriptionProductsProductType = serverProducts?.Subscriptions?.ProductType;
                // tempEcommProduct is reused for subscriptions and for trials, and each value is
                // consumed right after its merge.
                SubscriptionProducts = new ObservableCollection<Product>(MergeProductData(serverProducts?.Subscriptions?.Entries, (SubscriptionProductsProductType == ProductType.EComm) ? storeProductsEcomm : storeProductsIAP, out tempEcommProduct));
                SubscriptionProduct = tempEcommProduct;

                //
                // Merge Trials
                //

                TrialProductsProductType = serverProducts?.Trials?.ProductType;
                TrialProducts = new ObservableCollection<Product>(MergeProductData(serverProducts?.Trials?.Entries, (TrialProductsProductType == ProductType.EComm) ? storeProductsEcomm : storeProductsIAP, out tempEcommProduct));
                TrialProduct = tempEcommProduct;
            }
            catch (Exception ex)
            {
                // On an exception, categories already assigned keep their new values and later
                // ones keep their old values.
                Logger.Log("ERROR: RegisterNew.updateProductsFromStoreAsync: Exception - " + ex);
            }
        }

        #endregion

        //----------------------------------------------------------------------
        #region Page Factories

        /// <summary>
        /// Creates RegisterNew specified by flow, plus uses partner config and cached LaunchData for other properties
        /// </summary>
        /// <returns></returns>
        private static async Task<RegisterNew> createRegisterNewAsync(RegisterNewFlow flow, bool isSignedIn, AnalyticsAttributionData attributionData, PartnerConfig cfg)
        {
            // Always run with the updated parameters that the launch screen might have set during initialization
            var registerNew = new RegisterNew(flow, isSignedIn, attributionData);

            // Use Partner config
            if (cfg != null)
            {
                // Copies partner texts and feature switches. Null texts fall back to resources,
                // and an empty logo name becomes a file name built from the partner ID.
                registerNew.PartnerName = cfg.PartnerName;
                registerNew.PartnerLogo = !string.IsNullOrEmpty(cfg.PartnerLogo) ? cfg.PartnerLogo : string.Format("partner_{0}_logo.png", LaunchData.PartnerID);
                registerNew.WelcomeText = cfg.RegisterWelcomeText ?? StringResources.OBEWelcome;
                registerNew.WelcomeStartButtonText = cfg.RegisterWelcomeStartButtonText ?? StringResources.OBEWelcomeAction;
                registerNew.UseRedemptionCode = cfg.RegisterUsesRedemptionCodes;
                registerNew.UseWebView = cfg.RegisterUsesWebView;
                registerNew.WebViewUrl = cfg.RegisterWebViewUrl;
                registerNew.WebViewLinkID = cfg.RegisterWebViewWebLinkID;
                registerNew.UseAutomaticRedemptionCode = cfg.RegisterUsesAutomaticRedemptionCode;

                // These switches override the true defaults of the sign-in option properties and
                // decide between the login and create pages.
                registerNew.UseWelcomeTrial = cfg.RegisterUsesTrials;
                registerNew.UseFacebookSignup = cfg.RegisterUsesFacebookSignup;
                registerNew.UseFacebookLogin = cfg.RegisterUsesFacebookLogin;
                registerNew.UseAppleSignup = cfg.RegisterUsesAppleSignup;
                registerNew.UseAppleLogin = cfg.RegisterUsesAppleLogin;
                registerNew.UseLogin = cfg.RegisterUsesLogin;

                registerNew.TrialSignupAuthText = cfg.RegisterTrialSignupAuthText;
                registerNew.SignupAuthText = cfg.RegisterSignupAuthText;
                registerNew.LoginAuthText = cfg.RegisterLoginAuthText;
                registerNew.TrialSignupEmailText = cfg.RegisterTrialSignupEmailText;
                registerNew.SignupEmailText = cfg.RegisterSignupEmailText;
                registerNew.LoginEmailText = cfg.RegisterLoginEmailText;

                // The animation is used only if the app package holds the named file.
                string welcomeAnimation = cfg.RegisterWelcomeAnimation;
                if (await packageFileExistsAsync(welcomeAnimation).ConfigureAwait(true))
                {
                    registerNew.WelcomeAnimation = welcomeAnimation;
                    registerNew.UseWelcomeAnimation = true;
                }
            }

            //  subscribed view model used by all pages, initialize/restore all state
            await registerNew.InitAsync().ConfigureAwait(true);

            return registerNew;
        }

        /// <summary>
        /// Creates and returns the Register page/flow
        /// </summary>
        /// <param name="signedIn">Will be signed in already</param>
        /// <param name="redemptionCode">Redeemption code</param>
        /// <returns></returns>
        public static async Task<Page> CreateWelcomePageAsync(bool signedIn, string redemptionCode, RegistrationUserInfo userInfo, AnalyticsAttributionData attributionData = null)
        {
            // Null means the partner config could not be loaded and the user canceled the retry,
            // so no page is returned.
            RegisterNew registerNew = await createRegisterNewAsync(RegisterNewFlow.Register, signedIn, attributionData).ConfigureAwait(true);

            if (registerNew == null)
            {
                return null;
            }

            //if this has a valid redemption code, it's originated outside of a add queue account, so we pass it throught to the register flow
            registerNew.RedemptionCode = redemptionCode;

            // The caller's user info replaces the info prefilled from the stored account in init.
            if (userInfo != null)
            {
                registerNew.UserInfo = userInfo;
            }

            // The trial welcome needs the partner switch and the app option, and must not be an
            // alpha build without subscriptions. Otherwise the plain welcome page is built. The
            // page is returned, not pushed.
            bool useTrialWelcome = registerNew.UseWelcomeTrial
                && Host.Services.GetRequiredService<IOptions<OBEOptions>>().Value.UseTrial
                && !await appVersionService.CheckIsAlphaVersionWithNoSubscriptionsAsync().ConfigureAwait(true);

            Page page;
            if (useTrialWelcome)
            {
                page = new RegisterNew_TrialWelcome()
                {
                    // this binds 'IsSignedIn' so they can selectively display Create Account buttons or skip skip if signed in
                    BindingContext = registerNew
                };
            }
            else
            {
                page = new RegisterNew_Welcome()
                {
                    BindingContext = registerNew,
                };
            }

            return page;
        }

        public static async Task<Page> CreateLoginRedeemPageAsync(bool signedIn, string redemptionCode)
        {
            RegisterNew registerNew = await createRegisterNewAsync(RegisterNewFlow.LoginRedeem, signedIn, null).ConfigureAwait(true);

            if (registerNew == null)
            {
                return null;
            }

            // Shows back, hides skip and arms redemption, so signing in leads to the redeem step.
            // A signed-in user starts directly on the redeem page.
            registerNew.IsRedeemBackVisible = true;
            registerNew.RedemptionCode = redemptionCode;
            registerNew.RedeemAfterSignIn = true;
            registerNew.IsRedeemSkipVisible = false;

            Page page;
            if (!signedIn)
            {
                page = new RegisterNew_Login();
            }
            else
            {
                page = new RegisterNew_RedeemCode();
            }
            page.BindingContext = registerNew;

            return page;
        }

        #endregion

        //----------------------------------------------------------------------
        #region Convenience

        private static void logEvent(string name, Dictionary<string, object> args = null)
        {
            // Copies args so the caller's dictionary is not changed. The partner and variant IDs
            // are added last and overwrite any keys with the same name.
            Dictionary<string, object> props;
            if (args != null)
            {
                props = new Dictionary<string, object>(args);
            }
            else
            {
                props = new Dictionary<string, object>();
            }
            props["Partner_ID"] = LaunchData.PartnerID;
            props["Variant_ID"] = LaunchData.VariantID;

            analyticsEventTrackerService.LogCustomEvent(name, props, null, false);
        }

        private static async Task<PartnerConfig> getConfigAsync()
        {
            PartnerConfig cfg = null;
            // Retries until a config arrives or the user cancels the network error alert.
            // Exceptions from the fetch are swallowed and treated like a null config.
            do
            {
                try
                {
                    cfg = await partnerStoreClient.GetConfigAsync(LaunchData.PartnerID, LaunchData.VariantID).ConfigureAwait(true);
                }
                catch
                {
                }

                if (cfg == null)
                {
                    if (!await alertViewService.ShowAlertAsync(StringResources.NetworkErrorTitle, StringResources.NetworkErrorMessage, StringResources.RetryAction, StringResources.CancelAction).ConfigureAwait(true))
                    {
                        break;
                    }
                }
            }
            while (cfg == null);


            // Null is returned after logging, and callers treat it as a cancel.
            if (cfg == null)
            {
                logEvent("Register_Partner_Config_Failed");
            }

            return cfg;
        }

        private static async Task<RegisterNew> createRegisterNewAsync(RegisterNewFlow flow, bool isSignedIn, AnalyticsAttributionData attributionData = null)
        {
            PartnerConfig cfg = await getConfigAsync().ConfigureAwait(true);

            if (cfg == null)
            {
                return null;
            }

            return await createRegisterNewAsync(flow, isSignedIn, attributionData, cfg).ConfigureAwait(true);
        }

        private static async Task<bool> packageFileExistsAsync(string file)
        {
            // Null or empty names count as missing.
            if (string.IsNullOrEmpty(file))
            {
                return false;
            }

            try
            {
                // Opening the file serves as the existence test. Any exception means no file at
                // that path, and a second attempt adds the Contents/Resources/ prefix.
                using (var stream = await FileSystem.OpenAppPackageFileAsync(file).ConfigureAwait(true))
                {
                    return true;
                }
            }
            catch
            {
            }

            try
            {
                using (await FileSystem.OpenAppPackageFileAsync("Contents/Resources/" + file).ConfigureAwait(true))
                {
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }
        #endregion

        //----------------------------------------------------------------------
        #region Modal dialog support

        /// <summary>
        /// Show a sign-up dialog and optionally switch to a trial (onboarding only)
        /// </summary>
        /// <returns>The result.</returns>
        public static Task<RegisterNewResult> ShowSignUpWithOptionalTrialAsync(AnalyticsAttributionData attributionData = null)
        {
            // Onboarding sign-up may switch to the trial welcome. ShowSignUpAsync below always
            // passes noTrial as true.
            return showSignUpCommonAsync(RegisterNewContext.Onboarding, false, attributionData);
        }

        public static Task<RegisterNewResult> ShowSignUpAsync(RegisterNewContext context, AnalyticsAttributionData attributionData = null)
        {
            return showSignUpCommonAsync(context, true, attributionData);
        }

        private static async Task<RegisterNewResult> showSignUpCommonAsync(RegisterNewContext context, bool noTrial, AnalyticsAttributionData attributionData)
        {
            // Expects MainPage to be a NavigationPage. If the create or trial welcome page is
            // already on top, the call returns Canceled instead of stacking a second flow.
            var navPage = Application.Current.MainPage as NavigationPage;
            if (navPage.CurrentPage is RegisterNew_Create || navPage.CurrentPage is RegisterNew_TrialWelcome)
            {
                // we are already showing the Welcome flow
                return RegisterNewResult.Canceled;
            }

            // get current config
            PartnerConfig cfg = await getConfigAsync().ConfigureAwait(true);
            // A config failure returns Canceled without showing anything.
            if (cfg == null)
            {
                return RegisterNewResult.Canceled;
            }

            // determine if we want to enter the trial flow first
            bool useTrialWelcome = cfg.RegisterUsesTrials
                && Host.Services.GetRequiredService<IOptions<OBEOptions>>().Value.UseTrial
                && !noTrial
                && !await appVersionService.CheckIsAlphaVersionWithNoSubscriptionsAsync().ConfigureAwait(true);

            // create a new instance of RegisterNew
            var registerNew = await createRegisterNewAsync(useTrialWelcome ? RegisterNewFlow.TrialWelcome : RegisterNewFlow.Create, false, attributionData, cfg).ConfigureAwait(true);
            if (registerNew == null)
            {
                return RegisterNewResult.Canceled;
            }

            Page page;
            if (useTrialWelcome)
            {
                page = new RegisterNew_TrialWelcome()
                {
                    BindingContext = registerNew
                };
            }
            else
            {
                // Context-specific texts replace the general signup texts set in
                // createRegisterNewAsync. Any other context keeps the general ones.
                if (context == RegisterNewContext.Queue)
                {
                    registerNew.SignupAuthText = cfg.RegisterQueueSignupAuthText;
                    registerNew.SignupEmailText = cfg.RegisterQueueSignupEmailText;
                }
                else if (context == RegisterNewContext.ShopCredits)
                {
                    registerNew.SignupAuthText = cfg.RegisterShopCreditsSignupAuthText;
                    registerNew.SignupEmailText = cfg.RegisterShopCreditsSignupEmailText;
                }
                else if (context == RegisterNewContext.ShopPlans)
                {
                    registerNew.SignupAuthText = cfg.RegisterShopPlansSignupAuthText;
                    registerNew.SignupEmailText = cfg.RegisterShopPlansSignupEmailText;
                }
                else if (context == RegisterNewContext.Offer)
                {
                    registerNew.SignupAuthText = cfg.RegisterOfferSignupAuthText;
                    registerNew.SignupEmailText = cfg.RegisterOfferSignupEmailText;
                }

                // The create path arms redeem and the web view for after sign-in.
                registerNew.RedeemAfterSignIn = registerNew.UseRedemptionCode;
                registerNew.WebViewAfterSignIn = registerNew.UseWebView;

                page = new RegisterNew_Create()
                {
                    BindingContext = registerNew
                };
            }

            // Returns once a Popped command completes the modal task.
            return await registerNew.doModalAsync(page).ConfigureAwait(true);
        }

        /// <summary>
        /// Show the trial Better page
        /// </summary>
        public static async Task<RegisterNewResult> ShowTrialBetterAsync()
        {
            // Builds the instance directly, so no partner config values are applied. The using
            // declaration disposes it after the modal returns or the load fails.
            if ((Application.Current.MainPage as NavigationPage).CurrentPage as RegisterNew_TrialBetter == null)
            {
                using RegisterNew registerNew = new RegisterNew(RegisterNewFlow.Better, true);

                await registerNew.InitAsync().ConfigureAwait(true);

                // The better page is shown only if the trial product loads.
                if (await registerNew.acquireTrialProductOrAlertFailureAsync().ConfigureAwait(true))
                {
                    // success, proceed with product information loaded from AppStore
                    return await registerNew.doModalAsync<RegisterNew_TrialBetter>().ConfigureAwait(true);
                }
            }

            return RegisterNewResult.Canceled;
        }

        /// <summary>
        /// Show the plan wait page
        /// </summary>
        public static async Task<RegisterNewResult> ShowPlanWaitAsync()
        {
            // only once
            if (PlanWaitShownOnce)
            {
                return RegisterNewResult.Skipped;
            }

            // Set before the alpha and already-showing checks, so those cases also use up the
            // single showing.
            PlanWaitShownOnce = true;

            // alpha versions do not show the PlanWait
            bool shown = await appVersionService.CheckIsAlphaVersionWithNoSubscriptionsAsync().ConfigureAwait(true) || (Application.Current.MainPage as NavigationPage).CurrentPage is RegisterNew_PlanWait;

            // Shown only outside alpha builds without subscriptions, and only when the plan wait
            // page is not already on top.
            if (!shown)
            {
                using RegisterNew registerNew = new RegisterNew(RegisterNewFlow.PlanWait, true);

                await registerNew.InitAsync().ConfigureAwait(true);

                return await registerNew.doModalAsync<RegisterNew_PlanWait>().ConfigureAwait(true);
            }

            return RegisterNewResult.Skipped;
        }

        /// <summary>
        /// Show the trial wait page
        /// </summary>
        public static async Task<RegisterNewResult> ShowTrialWaitAsync()
        {
            // alpha versions do not show the trial wait
            if (!await appVersionService.CheckIsAlphaVersionWithNoSubscriptionsAsync().ConfigureAwait(true) && (Application.Current.MainPage as NavigationPage).CurrentPage as RegisterNew_TrialWait == null)
            {
                using RegisterNew registerNew = new RegisterNew(RegisterNewFlow.TrialWait, true);

                // Built directly, without partner config, and disposed when the method returns.
                await registerNew.InitAsync().ConfigureAwait(true);

                if (await registerNew.acquireTrialProductOrAlertFailureAsync().ConfigureAwait(true))
                {
                    // success, proceed with product information loaded from AppStore
                    return await registerNew.doModalAsync<RegisterNew_TrialWait>().ConfigureAwait(true);
                }
            }

            // Every path that shows nothing here returns Skipped, where the other Show methods
            // return Canceled.
            return RegisterNewResult.Skipped;
        }

        /// <summary>
        /// Start in-app purchase flow for the specified signedIn account
        /// </summary>
        /// <param name="signedIn">If the account is logged in already</param>
        /// <returns>The result.</returns>
        public static async Task<RegisterNewResult> ShowTrialInfoAsync(bool signedIn, AnalyticsAttributionData attributionData = null)
        {
            // Skipped when trial info is already on top. The trial product must load before the
            // page is pushed.
            if ((Application.Current.MainPage as NavigationPage).CurrentPage as RegisterNew_TrialInfo == null)
            {
                using RegisterNew registerNew = new RegisterNew(RegisterNewFlow.Trial, signedIn, attributionData);

                await registerNew.InitAsync().ConfigureAwait(true);

                if (await registerNew.acquireTrialProductOrAlertFailureAsync().ConfigureAwait(true))
                {
                    // product is valid
                    return await registerNew.doModalAsync<RegisterNew_TrialInfo>().ConfigureAwait(true);
                }
            }

            return RegisterNewResult.Canceled;
        }

        /// <summary>
        /// Show the redeem code page
        /// </summary>
        /// <param name="redemptionCode">Redemption code</param>
        /// <returns>The result.</returns>
        public static async Task<RegisterNewResult> ShowRedeemCodeAsync(string redemptionCode = null)
        {
            // Uses the partner config. A null instance means config loading was canceled.
            if ((Application.Current.MainPage as NavigationPage).CurrentPage as RegisterNew_RedeemCode == null)
            {
                using RegisterNew registerNew = await createRegisterNewAsync(RegisterNewFlow.Redeem, true).ConfigureAwait(true);
                if (registerNew != null)
                {
                    // Shows back, hides skip and prefills the given code.
                    registerNew.IsRedeemBackVisible = true;
                    registerNew.IsRedeemSkipVisible = false;
                    registerNew.RedemptionCode = redemptionCode;

                    return await registerNew.doModalAsync<RegisterNew_RedeemCode>().ConfigureAwait(true);
                }
            }

            return RegisterNewResult.Canceled;
        }

        /// <summary>
        /// Show the special offer page
        /// </summary>
        public static async Task<RegisterNewResult> ShowSpecialOfferAsync(bool signedIn)
        {
            // The offer page needs the special offer products before it is shown.
            if ((Application.Current.MainPage as NavigationPage).CurrentPage as RegisterNew_SpecialOffer == null)
            {
                using RegisterNew registerNew = new RegisterNew(RegisterNewFlow.SpecialOffer, signedIn);

                await registerNew.InitAsync().ConfigureAwait(true);

                if (await registerNew.acquireSpecialOfferProductsOrAlertFailureAsync().ConfigureAwait(true))
                {
                    // success, proceed with product information loaded from AppStore
                    return await registerNew.doModalAsync<RegisterNew_SpecialOffer>().ConfigureAwait(true);
                }
            }

            return RegisterNewResult.Canceled;
        }

        /// <summary>
        /// Show the verify email page
        /// </summary>
        public static async Task<RegisterNewResult> ShowVerifyEmailAsync()
        {
            // Shows the verify email page unless it is already on top.
            if ((Application.Current.MainPage as NavigationPage).CurrentPage as RegisterNew_VerifyEmail == null)
            {
                using RegisterNew registerNew = new RegisterNew(RegisterNewFlow.VerifyEmail, true);

                await registerNew.InitAsync().ConfigureAwait(true);

                return await registerNew.doModalAsync<RegisterNew_VerifyEmail>().ConfigureAwait(true);
            }

            return RegisterNewResult.Canceled;
        }

        /// <summary>
        /// Shows the login page.
        /// </summary>
        public static async Task<RegisterNewResult> ShowLoginAsync()
        {
            // Uses the partner config and returns Canceled if it cannot be loaded.
            if ((Application.Current.MainPage as NavigationPage).CurrentPage as RegisterNew_Login == null)
            {
                using RegisterNew registerNew = await createRegisterNewAsync(RegisterNewFlow.Login, false).ConfigureAwait(true);

                if (registerNew != null)
                {
                    return await registerNew.doModalAsync<RegisterNew_Login>().ConfigureAwait(true);
                }
            }

            return RegisterNewResult.Canceled;
        }

        /// <summary>
        /// Pushes the first page of the flow, remembered for popping back
        /// </summary>
        private async Task pushFirstPageAsync(Page page)
        {
            // Remembered so that popAllPagesAsync can return to the page below the flow.
            firstPage = page;

            await Application.Current.MainPage.Navigation.PushAsync(page, false).ConfigureAwait(true);
        }

        /// <summary>
        /// Creates the page with this instance as its binding context.
        /// </summary>
        private async Task pushFirstPageAsync<T>() where T : CustomNavigationPage, new()
        {
            T page = new T
            {
                BindingContext = this
            };

            await pushFirstPageAsync(page).ConfigureAwait(true);
        }

        /// <summary>
        /// Show a modal page, returning when it is popped.
        /// Use: someAsyncTask() => doModalAsync(page);
        /// </summary>
        private async Task<RegisterNewResult> doModalAsync(Page page)
        {
            // Awaits modalComplete, which a Popped command completes. Since it is a single field,
            // each instance serves one modal.
            await pushFirstPageAsync(page).ConfigureAwait(true);

            return await modalComplete.Task.ConfigureAwait(true);
        }

        private async Task<RegisterNewResult> doModalAsync<T>() where T : CustomNavigationPage, new()
        {
            await pushFirstPageAsync<T>().ConfigureAwait(true);

            return await modalComplete.Task.ConfigureAwait(true);
        }

        private async Task popPageAsync()
        {
            try
            {
                // IsLoading stays true while navigation runs, and finally clears it even if
                // navigation throws.
                IsLoading = true;

                await Application.Current.MainPage.Navigation.PopAsync(false).ConfigureAwait(true);
            }
            finally
            {
                IsLoading = false;
            }
        }

        private async Task pushPageAsync(Page page)
        {
            try
            {
                IsLoading = true;

                await Application.Current.MainPage.Navigation.PushAsync(page, false).ConfigureAwait(true);
            }
            finally
            {
                IsLoading = false;
            }
        }

        private async Task pushPageAsync<T>() where T : CustomNavigationPage, new()
        {
            try
            {
                IsLoading = true;

                var navigation = Application.Current.MainPage.Navigation;
                // Every pushed page shares this instance as its binding context, so all flow state
                // lives here.
                await navigation.PushAsync(new T { BindingContext = this }, false).ConfigureAwait(true);
            }
            finally
            {
                IsLoading = false;
            }
        }

        private async Task popAllPagesAsync(RegisterNewResult result)
        {
            // Ends the flow. The tracking event runs alongside a 500 ms delay, so closing takes at
            // least half a second. Then the result is stored, the stack pops back to the page
            // before firstPage and this instance is disposed.
            await AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                await Task.WhenAll(
                    Task.Delay(500),
                    trackClient.CreateEventAsync(new TrackEvent
                    {
                        Name = "register",
                        Data = new JObject
                        {
                            ["flow"] = new JValue(Flow),
                            ["result"] = new JValue(result)
                        }
                    })).ConfigureAwait(true);

                // store result while we still have ourselves alive
                modalResult = result;

                // modalResult is already set here, so the Popped command that completes
                // modalComplete reads the final result.
                await Application.Current.MainPage.Navigation.PopToPageBeforePageAsync(firstPage).ConfigureAwait(true);

                // shutdown
                Dispose(true);
            }).ConfigureAwait(true);
        }
        #endregion

        //----------------------------------------------------------------------
        #region Properties

        /// <summary>
        /// Specific commands for each screen layout.
        /// </summary>
        public ICommand Back { get; protected set; }

        public ICommand WelcomeStart { get; protected set; }
        public ICommand WelcomeSkip { get; protected set; }
        public ICommand WelcomePopped { get; protected set; }

        public ICommand Login { get; protected set; }
        public ICommand LoginPopped { get; protected set; }

        public ICommand CreateSkip { get; protected set; }
        public ICommand CreatePopped { get; protected set; }

        public ICommand ResetPassword { get; protected set; }

        // Data

        public RegisterNewFlow Flow { get; private set; }
        /// <summary>
        /// Passed to PurchaseProduct and to trial tracking.
        /// </summary>
        public AnalyticsAttributionData AttributionData { get; private set; }

        public string PartnerName { get; protected set; }
        public string WelcomeText { get; protected set; }
        public string WelcomeStartButtonText { get; protected set; }
        /// <summary>
        /// The sign-in option switches default to true until a partner config overrides them.
        /// </summary>
        public bool UseFacebookSignup { get; protected set; } = true;
        public bool UseFacebookLogin { get; protected set; } = true;
        public bool UseAppleSignup { get; protected set; } = true;
        public bool UseAppleLogin { get; protected set; } = true;
        public string WelcomeAnimation { get; protected set; }
        public bool UseWelcomeAnimation { get; protected set; }
        public bool UseWebView { get; protected set; }
        /// <summary>
        /// Picks the login page over the create page wherever a flow sends a signed-out user to an
        /// account page.
        /// </summary>
        public bool UseLogin { get; protected set; }

        public string SignupAuthText { get; protected set; }
        public string LoginAuthText { get; protected set; }
        public string SignupEmailText { get; protected set; }
        public string LoginEmailText { get; protected set; }

        public string WebViewUrl { get; protected set; }
        /// <summary>
        /// Used only when WebViewUrl is empty.
        /// </summary>
        public long? WebViewLinkID { get; protected set; }

        public bool IsSignedIn { get; protected set; }
        public bool IsLoginVisible => !IsSignedIn;
        public bool IsCreateSkipVisible { get; protected set; }

        /// <summary>
        /// Extra account information
        /// </summary>
        public RegistrationUserInfo UserInfo { get; set; } = new RegistrationUserInfo();

        /// <summary>
        /// Armed by WelcomeStart and by the create path of showSignUpCommonAsync, and read by
        /// doOptionalWebViewAsync.
        /// </summary>
        public bool WebViewAfterSignIn { get; protected set; }

        /// <summary>
        /// Checks the launch partner ID. WelcomeStart uses it to decide whether the create or login
        /// page shows skip.
        /// </summary>
        public bool IsPartnerRenraDex => Partner.IsRenraDexID(LaunchData.PartnerID);
        public bool IsPartnerOther => !IsPartnerRenraDex;
        public string PartnerLogo { get; private set; }

        #endregion
    }
}
