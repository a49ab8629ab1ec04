using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace ZendaNex.Tests
{
    /// <summary>TV sign-in with a code (job 4) and the account's refresh, sign out and delete (job 7) against stubs/Server.</summary>
    public class SessionTests
    {
        [Fact]
        public async Task ATvCodeLinkedOnTheWebSignsTheTvIn()
        {
            var email = Rest.NewEmail();
            await new SignupClient(Rest.Service()).SignupWithCredentialsAsync("Tess", email, "secret1", null, 0, 0, null);
            var tv = new PairingClient(Rest.Service());
            var code = await tv.GetLinkingCodeAsync();
            Assert.Equal(6, code.Length);
            Assert.Equal("", await tv.ValidateCodeAsync(code));

            using var browser = new HttpClient();
            var page = await browser.PostAsync(BackEnd.Url + "activate", new FormUrlEncodedContent(new Dictionary<string, string> { ["code"] = code, ["email"] = email, ["password"] = "secret1" }));
            Assert.True(page.IsSuccessStatusCode);

            var token = await tv.ValidateCodeAsync(code);
            var login = await new LoginClient(Rest.Service()).LoginWithTokenAsync(token, null);
            Assert.Equal(email, login.Data.ToObject<RestUser>().Email);
        }

        [Fact]
        public async Task SignOutEndsTheSessionAndADeletedAccountCannotLogIn()
        {
            var rest = Rest.Service();
            var email = Rest.NewEmail();
            rest.User = (await new SignupClient(rest).SignupWithCredentialsAsync("Tess", email, "secret1", null, 0, 0, null)).Data.ToObject<RestUser>();
            Assert.True((await new AccountClient(rest).GetAsync()).Success);

            Assert.True((await new LogoutClient(rest).LogoutAsync()).Success);
            Assert.Null(BackEnd.Saved().ByAccessToken(rest.User.Token));

            rest.User = (await new LoginClient(rest).LoginWithCredentialsAsync(email, "secret1", null, 0, 0)).Data.ToObject<RestUser>();
            Assert.True((await new DeleteAccountClient(rest).DeleteAsync()).Success);
            Assert.False((await new LoginClient(rest).LoginWithCredentialsAsync(email, "secret1", null, 0, 0)).Success);
        }
    }
}
