using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using Xunit;
using ZendaNex.Model;

namespace ZendaNex.Tests
{
    /// <summary>Dorlevik, the combined channels view.</summary>
    [Collection("Phone")]
    public class DorlevikJobTests
    {
        public DorlevikJobTests() => Phone.Home();

        static IEnumerable<Element> tree(Element e) =>
            new[] { e }.Concat(((IElementController)e).LogicalChildren.SelectMany(tree));

        static IEnumerable<View> tiles() =>
            tree(tree(App.Instance.MainPage).OfType<ListView>().Select(l => l.Header).OfType<ChannelsList>().First())
                .OfType<WrapPanel>().First(p => p.StyleId == "channelsView").Children;

        [Fact]
        public void TheDorlevikTileShowsThePersonalizedChannelsAndTheBackEndsCategories()
        {
            if (Phone.Do("tap discoverButton").Contains("[TipGotIt]"))
            {
                Phone.Do("tap TipGotIt");
            }
            var channels = Phone.On(_ => Host.Services.GetRequiredService<IChannelService>());
            var movies = Phone.On(_ => tiles().Select(t => t.BindingContext).OfType<ChannelEx>().First(c => c.ID == "movies"));
            try
            {
                // Movie Club signed in as its sign-in form does it (the channel login tests take the form):
                // its login checked, then its folders opened.
                Assert.NotNull(Phone.On(async _ =>
                {
                    movies.LoginInfo = new ChannelLoginInfo { Username = "member@example.com", Password = "popcorn" };
                    await channels.PerformChannelLoginAsync(movies);
                    return await channels.LoginIfNeededAndGetChannelChildrenAsync(movies, null);
                }).Result);
                // The channel tiles are images the screen does not name, so the Dorlevik tile's own
                // tap (its TapGestureRecognizer: MediaContent.ChannelTapped with the root channel) is run.
                Phone.On(phone =>
                {
                    var tile = tiles().First(t => t.BindingContext is ChannelEx c && c.IsDorlevikRoot);
                    var tap = (TapGestureRecognizer)tile.GestureRecognizers[0];
                    tap.Command.Execute(tap.CommandParameter);
                    return 0;
                });
                // The categories come first, then the channels.
                var screen = Phone.WaitFor("Label \"Kite Summer\"");

                Assert.Contains("[dorlevikRootView] DorlevikRootView", screen);
                Assert.Contains("Label \"Movie Club\"", screen);
                Assert.Contains("Label \"Staff Picks\"", screen);
                Assert.DoesNotContain("Kids Corner", screen);
                Assert.Contains("Label \"Continue Watching\"", screen);
                Assert.True(screen.IndexOf("Label \"Continue Watching\"") < screen.IndexOf("Label \"For You\""), screen);
                // Movie Club's personal items (its default profile's) in their categories.
                Assert.InRange(screen.IndexOf("Label \"Night Ferry\""), screen.IndexOf("Label \"Continue Watching\""), screen.IndexOf("Label \"For You\""));
                Assert.True(screen.IndexOf("Label \"For You\"") < screen.IndexOf("Label \"Kite Summer\""), screen);
            }
            finally
            {
                Phone.Do("back");
                Phone.On(_ => channels.PerformChannelLogoutAsync(movies, false)).Wait();
            }
        }
    }
}
