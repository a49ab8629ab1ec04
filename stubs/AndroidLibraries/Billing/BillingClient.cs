// Stand-in for the Play Billing client (Android.BillingClient.Api): a Play Store that lists the
// products of its catalog (products.json beside this file) and where the user never pays (its
// purchase sheet only closes: "user cancelled"); only a test's own call to BillingClient.TestStore
// may change that.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;

namespace Android.BillingClient.Api
{
    public enum BillingResponseCode { ServiceTimeout = -3, FeatureNotSupported = -2, ServiceDisconnected = -1, Ok = 0, UserCancelled = 1, ServiceUnavailable = 2, BillingUnavailable = 3, ItemUnavailable = 4, DeveloperError = 5, Error = 6, ItemAlreadyOwned = 7, ItemNotOwned = 8 }

    public partial class BillingResult : Java.Lang.Object
    {
        public BillingResult(BillingResponseCode responseCode, string debugMessage)
        {
            ResponseCode = responseCode;
            DebugMessage = debugMessage;
        }

        public BillingResponseCode ResponseCode { get; }
        public string DebugMessage { get; }
    }

    public partial class SkuDetails : Java.Lang.Object
    {
        public SkuDetails(string sku, string type, string title, string description, long priceAmountMicros, string priceCurrencyCode)
        {
            Sku = sku;
            Type = type;
            Title = title;
            Description = description;
            PriceAmountMicros = priceAmountMicros;
            PriceCurrencyCode = priceCurrencyCode;
        }

        public string Sku { get; }
        public string Type { get; }
        public string Title { get; }
        public string Description { get; }
        public long PriceAmountMicros { get; }
        public string PriceCurrencyCode { get; }
        public string Price => (PriceAmountMicros / 1000000.0).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " " + PriceCurrencyCode;
    }

    public partial class Purchase : Java.Lang.Object
    {
        public Purchase(string sku, string packageName, string purchaseToken)
        {
            Skus = new List<string> { sku };
            PackageName = packageName;
            PurchaseToken = purchaseToken;
        }

        public IList<string> Skus { get; }
        public string PackageName { get; }
        public string PurchaseToken { get; }
        public string OrderId => PurchaseToken;
        public bool IsAcknowledged { get; internal set; }
    }

    public partial class SkuDetailsParams : Java.Lang.Object
    {
        internal string Type { get; private set; }
        internal IList<string> Skus { get; private set; }

        public static Builder NewBuilder() => new Builder();

        public partial class Builder : Java.Lang.Object
        {
            private readonly SkuDetailsParams result = new SkuDetailsParams();
            public Builder SetType(string type) { result.Type = type; return this; }
            public Builder SetSkusList(IList<string> skusList) { result.Skus = skusList; return this; }
            public SkuDetailsParams Build() => result;
        }
    }

    public partial class QueryPurchasesParams : Java.Lang.Object
    {
        internal string ProductType { get; private set; }

        public static Builder NewBuilder() => new Builder();

        public partial class Builder : Java.Lang.Object
        {
            private readonly QueryPurchasesParams result = new QueryPurchasesParams();
            public Builder SetProductType(string productType) { result.ProductType = productType; return this; }
            public QueryPurchasesParams Build() => result;
        }
    }

    public partial class BillingFlowParams : Java.Lang.Object
    {
        internal SkuDetails SkuDetails { get; private set; }

        public static Builder NewBuilder() => new Builder();

        public partial class Builder : Java.Lang.Object
        {
            private readonly BillingFlowParams result = new BillingFlowParams();
            public Builder SetSkuDetails(SkuDetails skuDetails) { result.SkuDetails = skuDetails; return this; }
            public BillingFlowParams Build() => result;
        }
    }

    public partial class ConsumeParams : Java.Lang.Object
    {
        internal string PurchaseToken { get; private set; }

        public static Builder NewBuilder() => new Builder();

        public partial class Builder : Java.Lang.Object
        {
            private readonly ConsumeParams result = new ConsumeParams();
            public Builder SetPurchaseToken(string purchaseToken) { result.PurchaseToken = purchaseToken; return this; }
            public ConsumeParams Build() => result;
        }
    }

    public partial class SkuDetailsResult
    {
        public SkuDetailsResult(BillingResult result, IList<SkuDetails> skuDetails) { Result = result; SkuDetails = skuDetails; }
        public BillingResult Result { get; }
        public IList<SkuDetails> SkuDetails { get; }
    }

    public partial class QueryPurchasesResult
    {
        public QueryPurchasesResult(BillingResult result, IList<Purchase> purchases) { Result = result; Purchases = purchases; }
        public BillingResult Result { get; }
        public IList<Purchase> Purchases { get; }
    }

    public partial class ConsumeResult
    {
        public ConsumeResult(BillingResult billingResult, string purchaseToken) { BillingResult = billingResult; PurchaseToken = purchaseToken; }
        public BillingResult BillingResult { get; }
        public string PurchaseToken { get; }
    }

    public abstract partial class BillingClient : Java.Lang.Object
    {
        public static partial class SkuType
        {
            public const string Inapp = "inapp";
            public const string Subs = "subs";
        }

        /// <summary>
        /// The store this client talks to. It starts available with the products of its catalog and
        /// never completes a purchase; only a test's own call may make it unavailable, change its
        /// products, or let purchases complete.
        /// </summary>
        public static partial class TestStore
        {
            public static bool IsAvailable { get; set; } = true;
            public static List<SkuDetails> Products { get; } = System.Text.Json.JsonSerializer.Deserialize<List<SkuDetails>>(typeof(TestStore).Assembly.GetManifestResourceStream("Billing.products.json"));
            public static bool CompletesPurchases { get; set; }
            internal static List<Purchase> Owned { get; } = new List<Purchase>();
        }

        public static Builder NewBuilder(Context context) => new Builder(context);

        public abstract bool IsReady { get; }
        public abstract void StartConnection(Action<BillingResult> onBillingSetupFinished, Action onBillingServiceDisconnected);
        public abstract void EndConnection();
        public abstract Task<SkuDetailsResult> QuerySkuDetailsAsync(SkuDetailsParams @params);
        public abstract Task<QueryPurchasesResult> QueryPurchasesAsync(QueryPurchasesParams queryPurchasesParams);
        public abstract BillingResult LaunchBillingFlow(Activity activity, BillingFlowParams @params);
        public abstract Task<ConsumeResult> ConsumeAsync(ConsumeParams consumeParams);

        public partial class Builder : Java.Lang.Object
        {
            private readonly Context context;
            private Action<BillingResult, IList<Purchase>> listener;

            internal Builder(Context context) => this.context = context;

            public Builder SetListener(Action<BillingResult, IList<Purchase>> listener) { this.listener = listener; return this; }
            public Builder EnablePendingPurchases() => this;
            public BillingClient Build() => new StoreClient(context, listener);
        }

        private sealed class StoreClient : BillingClient
        {
            private readonly Context context;
            private readonly Action<BillingResult, IList<Purchase>> listener;
            private bool ready;

            public StoreClient(Context context, Action<BillingResult, IList<Purchase>> listener)
            {
                this.context = context;
                this.listener = listener;
            }

            public override bool IsReady => ready;

            private static BillingResult unavailable() => new BillingResult(BillingResponseCode.BillingUnavailable, "Google Play Store is not available on this device");

            public override void StartConnection(Action<BillingResult> onBillingSetupFinished, Action onBillingServiceDisconnected)
            {
                ready = TestStore.IsAvailable;
                onBillingSetupFinished?.Invoke(ready ? new BillingResult(BillingResponseCode.Ok, string.Empty) : unavailable());
            }

            public override void EndConnection() => ready = false;

            public override Task<SkuDetailsResult> QuerySkuDetailsAsync(SkuDetailsParams @params)
            {
                if (!ready)
                {
                    return Task.FromResult(new SkuDetailsResult(unavailable(), null));
                }
                var found = TestStore.Products.Where(p => p.Type == @params.Type && (@params.Skus?.Contains(p.Sku) ?? false)).ToList();
                return Task.FromResult(new SkuDetailsResult(new BillingResult(BillingResponseCode.Ok, string.Empty), found));
            }

            public override Task<QueryPurchasesResult> QueryPurchasesAsync(QueryPurchasesParams queryPurchasesParams)
            {
                if (!ready)
                {
                    return Task.FromResult(new QueryPurchasesResult(unavailable(), null));
                }
                lock (TestStore.Owned)
                {
                    return Task.FromResult(new QueryPurchasesResult(new BillingResult(BillingResponseCode.Ok, string.Empty), TestStore.Owned.ToList()));
                }
            }

            /// <summary>
            /// The purchase screen: the Play Store's sheet over the activity (the product, its price,
            /// Cancel); the user does not pay, so closing it (Cancel or back) answers "user
            /// cancelled". A test that set the store to complete purchases gets the purchase
            /// instead. Either answer comes after the launch has returned, as the store's does.
            /// </summary>
            public override BillingResult LaunchBillingFlow(Activity activity, BillingFlowParams @params)
            {
                if (!ready)
                {
                    return unavailable();
                }
                if (TestStore.CompletesPurchases)
                {
                    var purchase = new Purchase(@params.SkuDetails.Sku, context?.PackageName, Guid.NewGuid().ToString("N"));
                    lock (TestStore.Owned)
                    {
                        TestStore.Owned.Add(purchase);
                    }
                    new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() =>
                        listener?.Invoke(new BillingResult(BillingResponseCode.Ok, string.Empty), new List<Purchase> { purchase }));
                }
                else
                {
                    var sheet = new AlertDialog.Builder(activity)
                        .SetTitle(@params.SkuDetails.Title)
                        .SetMessage(@params.SkuDetails.Price)
                        .SetNegativeButton("Cancel", (s, e) => { })
                        .Create();
                    sheet.DismissEvent += (s, e) =>
                        listener?.Invoke(new BillingResult(BillingResponseCode.UserCancelled, "The purchase was not completed"), null);
                    sheet.Show();
                }
                return new BillingResult(BillingResponseCode.Ok, string.Empty);
            }

            public override Task<ConsumeResult> ConsumeAsync(ConsumeParams consumeParams)
            {
                if (!ready)
                {
                    return Task.FromResult(new ConsumeResult(unavailable(), consumeParams.PurchaseToken));
                }
                lock (TestStore.Owned)
                {
                    var removed = TestStore.Owned.RemoveAll(p => p.PurchaseToken == consumeParams.PurchaseToken) > 0;
                    return Task.FromResult(new ConsumeResult(new BillingResult(removed ? BillingResponseCode.Ok : BillingResponseCode.ItemNotOwned, string.Empty), consumeParams.PurchaseToken));
                }
            }
        }
    }
}
