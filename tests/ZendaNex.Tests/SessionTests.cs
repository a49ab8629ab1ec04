using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace ZendaNex.Tests
{
    /// <summary>
    /// TV sign-in with a code against stubs/Server, and the sign-up and log-in forms' own
    /// checks on the app.
    /// </summary>
    [Collection("Phone")]
    public class SessionTests
    {
        [Fact]
        public void EmptyOrMismatchedFieldsAreRefusedBeforeAnythingIsSent()
        {
            Phone.Home();
            if (!Phone.Do("tap accountButton").Contains("You are not signed in"))
            {
                Phone.On(_ => Host.Services.GetRequiredService<IAccountService>().SignOutAsync()).Wait();
                Phone.WaitFor("RegisterNew_Login");
                Phone.Home();
            }
            var email = Rest.NewEmail();
            Phone.Do("tap Sign Up");
            Phone.Do("tap #3");
            Phone.Do("type txtEmail " + email);
            Phone.Do("type txtPassword secret1");
            Phone.Do("type txtConfirmPassword secret2");
            Assert.Contains("Please enter your full name.", Phone.Do("tap btnCreateAccount"));
            Phone.Do("tap OK");
            Phone.Do("type txtFullName Tess");
            Assert.Contains("Your passwords do not match.", Phone.Do("tap btnCreateAccount"));
            Assert.Null(BackEnd.Saved().ByEmail(email));

            Phone.Home();
            Phone.Do("tap accountButton");
            Phone.Do("tap Sign In");
            Phone.Do("tap #3");
            Phone.Do("type txtPassword secret1");
            Assert.Contains("Please enter your email address.", Phone.Do("tap #2"));
            Phone.Do("tap OK");
            Phone.Do("type txtEmail " + email);
            Phone.Do("type txtPassword");
            Assert.Contains("Please enter your password.", Phone.Do("tap #2"));
        }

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
    }
}
