// Stand-in for the Play Billing client (Android.BillingClient.Api): acknowledging a subscription
// purchase with the store, which answers as the rest of this store does (available unless a test
// made it unavailable).
using System.Linq;
using System.Threading.Tasks;

namespace Android.BillingClient.Api
{
    public partial class AcknowledgePurchaseParams : Java.Lang.Object
    {
        internal string PurchaseToken { get; private set; }

        public static Builder NewBuilder() => new Builder();

        public partial class Builder : Java.Lang.Object
        {
            private readonly AcknowledgePurchaseParams result = new AcknowledgePurchaseParams();
            public Builder SetPurchaseToken(string purchaseToken) { result.PurchaseToken = purchaseToken; return this; }
            public AcknowledgePurchaseParams Build() => result;
        }
    }

    public abstract partial class BillingClient
    {
        public Task<BillingResult> AcknowledgePurchaseAsync(AcknowledgePurchaseParams acknowledgePurchaseParams)
        {
            if (!IsReady)
            {
                return Task.FromResult(new BillingResult(BillingResponseCode.BillingUnavailable, "Google Play Store is not available on this device"));
            }
            lock (TestStore.Owned)
            {
                var purchase = TestStore.Owned.FirstOrDefault(p => p.PurchaseToken == acknowledgePurchaseParams.PurchaseToken);
                if (purchase == null)
                {
                    return Task.FromResult(new BillingResult(BillingResponseCode.ItemNotOwned, string.Empty));
                }
                purchase.IsAcknowledged = true;
                return Task.FromResult(new BillingResult(BillingResponseCode.Ok, string.Empty));
            }
        }
    }
}
