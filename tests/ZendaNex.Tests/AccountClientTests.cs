using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.BillingClient.Api;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ZendaNex.Tests
{
    /// <summary>
    /// Account, shop and push calls: what the back end answers and what it was
    /// sent; a purchase it cannot verify, on the app.
    /// </summary>
    [Collection("Phone")]
    public class AccountClientTests
    {
        static async Task<RestService> signedUp()
        {
            var rest = Rest.Service();
            var response = await new SignupClient(rest).SignupWithCredentialsAsync("Tess", Rest.NewEmail(), "secret1", null, 0, 0, null);
            rest.User = response.Data.ToObject<RestUser>();
            return rest;
        }

        [Fact]
        public async Task SigningUpWithATakenEmailSurfacesTheConflict()
        {
            var rest = await signedUp();

            var response = await new SignupClient(Rest.Service()).SignupWithCredentialsAsync("Other", rest.User.Email, "x", null, 0, 0, null);

            Assert.False(response.Success);
            Assert.Equal("An account with this e-mail address already exists.", response.ErrorMessageClean);
        }

        [Fact]
        public void AStorePurchaseTheBackEndCannotVerifyShowsAnErrorAddsNothingAndStaysUnconsumed()
        {
            var store = BillingClient.NewBuilder(null).Build(); // a second client of the store, to see what it holds
            BillingClient.TestStore.CompletesPurchases = true;
            store.StartConnection(null, null);
            IList<Purchase> owned() => store.QueryPurchasesAsync(QueryPurchasesParams.NewBuilder().SetProductType(BillingClient.SkuType.Inapp).Build()).Result.Purchases;
            try
            {
                Phone.Home();
                var email = Phone.SignIn();
                if (Phone.WaitFor("Got it", 5).Contains("Got it"))
                    Phone.Do("tap Got it");
                Phone.Do("tap shopButton");
                Phone.Do("tap See Credit Packs");
                Phone.Do("tap #1");

                Assert.Contains("Cannot validate your purchase.", Phone.Do("tap continueBtn"));
                Assert.Equal("credits_10", owned().Single().Skus.Single());
                Assert.Equal(5, BackEnd.Saved().ByEmail(email).Credits);
            }
            finally
            {
                foreach (var purchase in owned())
                    store.ConsumeAsync(ConsumeParams.NewBuilder().SetPurchaseToken(purchase.PurchaseToken).Build()).Wait();
                BillingClient.TestStore.CompletesPurchases = false;
                Phone.Home();
            }
        }

        [Fact]
        public async Task ProductsOfBothKindsAreListed()
        {
            var products = await new ProductClient(Rest.Service()).GetAllAsync(0, 0);

            Assert.NotEmpty(products.Consumables.Entries);
            Assert.NotEmpty(products.Subscriptions.Entries);
        }

        [Fact]
        public async Task TheOnboardingOfferAndWebLinksAreFetched()
        {
            var rest = await signedUp();

            Assert.Equal("Welcome offer", (await new OfferClient(rest).GetAsync(1)).Title);
            Assert.Equal(BackEnd.Url + "activate", await new WebLinkClient(rest).GetUrlAsync(1));
            Assert.Null(await new WebLinkClient(rest).GetUrlAsync(99));
        }

        [Fact]
        public async Task AHeartbeatCarriesItsIdAndData()
        {
            var rest = await signedUp();

            Assert.True((await new SystemClient(rest).HeartbeatAsync("hb-" + rest.User.ID, new Dictionary<string, object> { ["free"] = 12 })).Success);

            var sent = BackEnd.Saved().Data.Heartbeats.Single(h => (string)h["ID"] == "hb-" + rest.User.ID);
            Assert.Equal("{\"free\":12}", (string)sent["Data"]);
        }

        [Fact]
        public async Task ATrackedEventGoesOutInSnakeCase()
        {
            var rest = await signedUp();

            var response = await new TrackClient(rest).CreateEventAsync(new TrackEvent { Name = "signup_done", Data = new JObject { ["Plan"] = "free" } });

            Assert.True(response.Success, response.ErrorMessage);
            var sent = BackEnd.Saved().Data.Events.Last(e => (long?)e["account_id"] == rest.User.ID);
            Assert.Equal(("signup_done", "free"), ((string)sent["name"], (string)sent["data"]["Plan"]));
        }
    }
}
