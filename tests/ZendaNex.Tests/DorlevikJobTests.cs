using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xunit;
using ZendaNex.Model;

namespace ZendaNex.Tests
{
    /// <summary>Job 9: Dorlevik, the combined channels view.</summary>
    [Collection("Phone")]
    public class DorlevikJobTests
    {
        public DorlevikJobTests() => Phone.Home();

        static IEnumerable<Element> tree(Element e) =>
            new[] { e }.Concat(((IElementController)e).LogicalChildren.SelectMany(tree));

        [Fact]
        public void TheDorlevikTileShowsThePersonalizedChannelsAndTheBackEndsCategories()
        {
            if (Phone.Do("tap discoverButton").Contains("[TipGotIt]"))
            {
                Phone.Do("tap TipGotIt");
            }
            try
            {
                // The channel tiles are images the screen does not name, so the Dorlevik tile's own
                // tap (its TapGestureRecognizer: MediaContent.ChannelTapped with the root channel) is run.
                Phone.On(phone =>
                {
                    var home = tree(App.Instance.MainPage).OfType<ListView>().Select(l => l.Header).OfType<ChannelsList>().First();
                    var tile = (View)tree(home).OfType<WrapPanel>().First(p => p.StyleId == "channelsView").Children
                        .First(t => t.BindingContext is ChannelEx c && c.IsDorlevikRoot);
                    var tap = (TapGestureRecognizer)tile.GestureRecognizers[0];
                    tap.Command.Execute(tap.CommandParameter);
                    return 0;
                });
                // The categories come first, then the channels.
                var screen = Phone.WaitFor("Label \"Staff Picks\"");

                Assert.Contains("[dorlevikRootView] DorlevikRootView", screen);
                Assert.Contains("Label \"Movie Club\"", screen);
                Assert.Contains("Label \"Staff Picks\"", screen);
                Assert.DoesNotContain("Kids Corner", screen);
                Assert.Contains("Label \"Continue Watching\"", screen);
                Assert.True(screen.IndexOf("Label \"Continue Watching\"") < screen.IndexOf("Label \"For You\""), screen);
            }
            finally
            {
                Phone.Do("back");
            }
        }
    }
}
