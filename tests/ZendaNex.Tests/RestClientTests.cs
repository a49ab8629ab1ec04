using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;
using ZendaNex.Model;

namespace ZendaNex.Tests
{
    /// <summary>
    /// The REST clients and RestService's envelope, token and failure handling, against
    /// stubs/Server.
    /// </summary>
    public class RestClientTests
    {
        /// <summary>A new account, signed in on a fresh RestService.</summary>
        static async Task<RestService> signedUp(string password = "secret1")
        {
            var rest = Rest.Service();
            var response = await new SignupClient(rest).SignupWithCredentialsAsync("Tess", Rest.NewEmail(), password, null, 0, 0, null);
            Assert.True(response.Success, response.ErrorMessage);
            rest.User = response.Data.ToObject<RestUser>();
            return rest;
        }

        [Fact]
        public async Task AnExpiredTokenIsRenewedBeforeTheCall()
        {
            var rest = await signedUp();
            var oldToken = rest.User.Token;
            rest.User.Expires = DateTimeOffset.UtcNow.AddSeconds(30).ToUnixTimeSeconds();
            RestUser updated = null;
            rest.UserUpdated += (s, e) => updated = e.UpdatedUser;

            var queue = await new QueueClient(rest).GetAsync();

            Assert.NotNull(queue);
            Assert.NotNull(updated);
            Assert.NotEqual(oldToken, rest.User.Token);
        }

        [Fact]
        public async Task ACallTheBackEndRefusesForAnEndedSessionRenewsTheTokenAndIsSentAgain()
        {
            var rest = await signedUp();
            var oldToken = rest.User.Token;
            Assert.True((await new LogoutClient(rest).LogoutAsync()).Success);

            var response = await new AccountClient(rest).GetAsync();

            Assert.True(response.Success, response.ErrorMessage);
            Assert.NotEqual(oldToken, rest.User.Token);
        }

        [Fact]
        public async Task ARefusedRenewalRaisesInvalidToken()
        {
            var rest = await signedUp();
            rest.User.Expires = 0;
            rest.User.AuthToken = "unknown";
            var invalid = false;
            rest.InvalidToken += (s, e) => invalid = true;

            await new QueueClient(rest).GetAsync();

            Assert.True(invalid);
        }

        [Fact]
        public async Task OfflineACallAnswersAFailureAndRaisesServerError()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var closed = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
            listener.Stop();
            var rest = Rest.Service(closed);
            string error = null;
            rest.ServerError += (s, e) => error = e.ToString();

            var response = await new LoginClient(rest).LoginWithCredentialsAsync("a@example.com", "x", null, 0, 0);

            Assert.False(response.Success);
            Assert.NotNull(error);
        }

        [Fact]
        public async Task QueuingMoreThanTheCreditsCoverIsRefused()
        {
            var rest = await signedUp();
            var videos = new[] { "kids-1", "kids-2" };

            var response = await new QueueClient(rest).AddAsync(Rest.Cds, "kids", videos, VideoQuality.FHD);

            Assert.False(response.Success);
            Assert.Equal("Not enough credits", response.ErrorTitle);
        }
    }
}
