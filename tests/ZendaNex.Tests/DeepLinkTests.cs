using System;
using Xunit;
using ZendaNex.Droid;
using ZendaNex.Model;

namespace ZendaNex.Tests
{
    /// <summary>
    /// Deep-link routing: the AppNavigationArgs LinkRouter makes of each kind of
    /// link, and the links it refuses.
    /// </summary>
    [Collection("Phone")]
    public class DeepLinkTests
    {
        [Fact]
        public void APathNamesTheTabItemSubItemParametersAndQuery()
        {
            var args = LinkRouter.Parse("account/buy/product/credits10/ecomm?utm_source=mail");

            Assert.Equal((CloudItem.Account, "buy", "product", AppNavigationAuthMode.None, "utm_source=mail"), (args.Tab, args.Item, args.SubItem, args.AuthMode, args.Query));
            Assert.Equal(new[] { "credits10", "ecomm" }, args.Params);
        }

        [Fact]
        public void ALeadingSignUpOrLogInIsAskedForFirstAndAloneLeadsHome()
        {
            var signUp = LinkRouter.Parse("signup/queue");
            var logIn = LinkRouter.Parse("login");

            Assert.Equal((AppNavigationAuthMode.SignUp, CloudItem.Queue), (signUp.AuthMode, signUp.Tab));
            Assert.Equal((AppNavigationAuthMode.Login, CloudItem.Home), (logIn.AuthMode, logIn.Tab));
        }

        [Fact]
        public void ALinkThatNamesNoTabOrIsNoAppLinkIsRefused()
        {
            Assert.Null(LinkRouter.Parse("nowhere/buy"));
            Assert.Null(LinkRouter.Parse("none"));
            Assert.False(LinkRouter.OpenUrl("zendanex://"));
            Assert.False(LinkRouter.OpenUrl("ftp://example.com/library"));
        }

        [Fact]
        public void ABranchLinksPathIsTheDeepLink()
        {
            AppNavigationArgs seen = null;
            EventHandler<AppNavigationArgs> handler = (s, e) => seen = e;
            AppNavigation.AppNavigate += handler;
            try
            {
                Assert.True(Phone.On(_ => LinkRouter.OpenUrl("https://zendanex.app.link/library/cloud/r7")));
                for (var i = 0; i < 50 && seen == null; i++)
                    System.Threading.Thread.Sleep(100);
            }
            finally
            {
                AppNavigation.AppNavigate -= handler;
            }

            Assert.NotNull(seen);
            Assert.Equal((CloudItem.Library, "cloud", "r7"), (seen.Tab, seen.Item, seen.SubItem));
        }
    }
}
