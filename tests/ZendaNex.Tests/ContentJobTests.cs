using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using Xunit;
using ZendaNex.Model;

namespace ZendaNex.Tests
{
    /// <summary>
    /// The content jobs (8 browse, 10 search, 11 record, 12 manage the queue) on the app as the
    /// host starts it.
    /// </summary>
    [Collection("Phone")]
    public class ContentJobTests
    {
        public ContentJobTests() => Phone.Home();

        /// <summary>
        /// Runs a typed line, then dismisses the tips and welcome dialogs ("Got it") it brings up.
        /// </summary>
        static string go(string line)
        {
            var screen = Phone.Do(line);
            while (screen.Contains("Button \"Got it\""))
                screen = Phone.Do("tap Got it");
            return screen;
        }

        /// <summary>
        /// Signs in to a new account and closes the welcome dialog its first status brings.
        /// </summary>
        static string signIn()
        {
            var email = Phone.SignIn();
            Phone.WaitFor("Button \"Got it\"");
            go("show");
            return email;
        }

        /// <summary>
        /// Taps Home (a second tap there goes back to the services), then the first streaming
        /// service's tile (catalog.json's Daily News).
        /// </summary>
        static string openNews()
        {
            go("tap discoverButton");
            var home = go("tap discoverButton");
            return go("tap " + Regex.Match(home.Substring(home.IndexOf("[channelsView]")), "#\\d+").Value);
        }

        /// <summary>
        /// The content ids of the account's queue on the back end, once they are the expected ones
        /// (or after 10 s).
        /// </summary>
        static List<string> queued(string email, params string[] expected)
        {
            List<string> ids;
            for (var i = 0; !(ids = BackEnd.Saved().Data.Accounts.Single(a => a.Email == email).Queue.Select(e => (string)e["ContentID"]).ToList()).SequenceEqual(expected) && i < 50; i++)
                Thread.Sleep(200);
            return ids;
        }

        [Fact]
        public void AChannelShowsItsFoldersAndAFolderItsItems()
        {
            var channel = openNews();
            var folder = go("tap World");

            Assert.Contains("Label \"World\"", channel);
            Assert.Contains("Label \"Science reports.\"", channel);
            Assert.Contains("Label \"World Tonight\"", folder);
            Assert.Contains("Label \"Elections and weather.\"", folder);
            Assert.DoesNotContain("Science reports.", folder);
        }

        [Fact]
        public void APullOnHomeEndsWithTheServicesListBack()
        {
            go("tap discoverButton");
            Assert.Contains("CustomListView (pull to refresh)", go("tap discoverButton"));
            go("pull");

            // Once the reload has ended the list takes touches again and shows its tiles (both
            // follow MediaContent.IsRefreshing).
            Assert.Contains("CustomListView (pull to refresh)", Phone.WaitFor("CustomListView (pull to refresh)"));
        }

        [Fact]
        public void SearchingAChannelShowsTheItemsThatMatch()
        {
            openNews();
            go("type SearchPhraseEntry world");
            var results = go("tap ImageSearchButtonRight");

            Assert.Contains("Label \"The day's world news.\"", results);
            Assert.Contains("Label \"Elections and weather.\"", results);
            Assert.DoesNotContain("Science reports.", results);
        }

        [Fact]
        public void RecordOnAnItemsDetailsQueuesIt()
        {
            var email = signIn();
            openNews();
            go("tap Science");
            go("tap Deep Sea");
            if (go("tap recordButton").Contains("[legalDisclaimerAccept]"))
                go("tap legalDisclaimerAccept");

            Assert.Equal(new[] { "news-science-1" }, queued(email, "news-science-1"));
        }

        [Fact]
        public void RecordAllAfterRecordNowLeavesTheRecordedItemOut()
        {
            var email = signIn();
            go("tap discoverButton");
            var home = go("tap discoverButton");
            // Staff Picks (the fourth service), whose For You no other test records from.
            go("tap " + Regex.Matches(home.Substring(home.IndexOf("[channelsView]")), "#\\d+")[3].Value);
            go("tap For You");
            go("tap Salt and Stone");
            if (go("tap recordButton").Contains("[legalDisclaimerAccept]"))
                go("tap legalDisclaimerAccept");
            Phone.WaitFor("Label \"Added to Queue\"");
            go("back");
            go("tap Staff Picks");
            go("tap For You");
            Phone.WaitFor("[recordAllButton]");

            Assert.Contains("You are about to add 1 video to your queue.", Phone.Do("tap recordAllButton"));
            go("tap OK");
            Phone.WaitFor("1 video has been added to your Queue.");
            go("tap OK");
            var account = BackEnd.Saved().ByEmail(email);
            Assert.Equal(new[] { "picks-foryou-1", "picks-foryou-2" }, account.Queue.Concat(account.Library).Select(e => (string)e["ContentID"]).OrderBy(id => id));
        }

        [Fact]
        public void TheQueuesRowActionsMoveAndDeleteItems()
        {
            var email = signIn();
            foreach (var id in new[] { "news-world-1", "news-world-2", "news-science-2" })
            {
                var token = Phone.On(_ => Host.Services.GetRequiredService<IContentClient>().GetRecordTokenAsync(Rest.Cds, id, VideoQuality.HD)).Result;
                Assert.True(Phone.On(_ => Host.Services.GetRequiredService<IQueueClient>().AddAsync(token, null, null)).Result.Success);
            }
            go("tap queueButton");
            Phone.On(_ => { queueList().RefreshCommand.Execute(null); return 0; }); // pulled down: the account's queue, not the last account's
            Phone.WaitFor("Elections and weather.");

            press("What to see in the winter sky.", "Top");
            Assert.Equal(new[] { "news-world-1", "news-science-2", "news-world-2" }, queued(email, "news-world-1", "news-science-2", "news-world-2"));
            press("Elections and weather.", "DELETE");
            Phone.WaitFor("Button \"Yes\"");
            go("tap Yes");
            Assert.Equal(new[] { "news-world-1", "news-science-2" }, queued(email, "news-world-1", "news-science-2"));
        }

        /// <summary>
        /// Presses a context action of the queue row showing the item, as a long press and a choice
        /// would.
        /// </summary>
        static void press(string description, string action)
        {
            Phone.On(_ =>
            {
                var list = queueList();
                var row = list.ItemsSource.Cast<RecordQueueItem>().ToList().FindIndex(i => i.Description == description);
                var cell = ((ITemplatedItemsView<Cell>)list).TemplatedItems[row];
                ((IMenuItemController)cell.ContextActions.Single(m => m.Text == action)).Activate();
                return 0;
            });
        }

        static ListView queueList() => all(App.Instance.MainPage).OfType<Queue>().First().FindByName<ListView>("queueList");

        static IEnumerable<Element> all(Element e) => new[] { e }.Concat(((IElementController)e).LogicalChildren.SelectMany(all));
    }
}
