using System.Threading.Tasks;
using Xunit;

namespace ZendaNex.Tests
{
    /// <summary>Redeeming a code through RedeemClient against stubs/Server.</summary>
    public class RedeemTests
    {
        [Fact]
        public async Task ACodeAddsItsCreditsOnlyOnce()
        {
            var rest = Rest.Service();
            var email = Rest.NewEmail();
            rest.User = (await new SignupClient(rest).SignupWithCredentialsAsync("Tess", email, "secret1", null, 0, 0, null)).Data.ToObject<RestUser>();
            var redeem = new RedeemClient(rest, Fake<IAnalyticsEventTracker>.Of());

            Assert.True((await redeem.RedeemCodeAsync(0, 0, "welcome10")).Success);
            var again = await redeem.RedeemCodeAsync(0, 0, "WELCOME10");

            Assert.Equal(15, BackEnd.Saved().ByEmail(email).Credits);
            Assert.Equal("This code is not valid.", again.ErrorMessageClean);
        }
    }
}
