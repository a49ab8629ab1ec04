using System;
using System.Linq;
using System.Threading;
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;
using ZendaNex.ViewModel;
using Xunit;
using Forms = Xamarin.Forms;

namespace ZendaNex.Tests
{
    /// <summary>Messages on the app as the host starts it.</summary>
    [Collection("Phone")]
    public class MessagesJobTests
    {
        public MessagesJobTests() => Phone.Home();

        static T find<T>(Forms.Element e) where T : Forms.Element => e as T
            ?? ((Forms.IElementController)e).LogicalChildren.Select(find<T>).FirstOrDefault(x => x != null);

        static T onPage<T>() where T : Forms.Element => find<T>(AndroidHost.Screen.CurrentPage(Forms.Application.Current));

        static void until(Func<bool> done)
        {
            for (var end = Environment.TickCount64 + 40000; !done() && Environment.TickCount64 < end;)
                Thread.Sleep(200);
        }

        static string SignIn()
        {
            var email = Phone.SignIn();
            if (Phone.WaitFor("Got it", 3).Contains("Got it"))
                Phone.Do("tap Got it");
            return email;
        }

        [Fact]
        public void AFinishedRecordingIsAMessageThatOpensItsRecordingIsReadAndDeleted()
        {
            var email = SignIn();
            var token = Phone.On(_ => Host.Services.GetRequiredService<IContentClient>().GetRecordTokenAsync(Rest.Cds, "kids-1", VideoQuality.HD)).Result;
            Assert.True(Phone.On(_ => Host.Services.GetRequiredService<IQueueClient>().AddAsync(token, null, null)).Result.Success);
            until(() => Host.Services.GetRequiredService<ILibraryClient>().GetAsync().Result?.Entries?.Any() == true);
            var message = BackEnd.Saved().Data.Accounts.Single(a => a.Email == email).Notifications.Single();
            Func<int> status = () => (int)BackEnd.Saved().Data.Accounts.Single(a => a.Email == email).Notifications.Single()["Status"];

            Phone.Do("tap accountButton");
            Phone.Do("tap Messages");
            // The list is loaded when Settings is first shown; a user pulls it down for new messages.
            Phone.Do("pull");
            var list = Phone.WaitFor("Paper Boats is ready to download.");
            Assert.Contains("Paper Boats is ready to download.", list);
            Assert.DoesNotContain("could not be recorded", list);

            var details = Phone.Do("tap Paper Boats is ready to download.");
            Assert.Contains("Tap on the recording above", details);
            until(() => status() == 1);
            Assert.Equal(1, status());

            Assert.Contains("[cloudItemsView]", Phone.Do("tap Paper Boats"));
            Assert.Equal((string)message["RecordingID"], Phone.On(_ => ((Cloud)App.Instance.BindingContext).Library.SelectedCloudItem?.ID));

            Phone.Do("tap accountButton");
            Phone.Do("tap Messages");
            Phone.Do("tap DELETE");
            Assert.Contains("You do not have any messages.", Phone.WaitFor("You do not have any messages."));
            Assert.Equal(2, status());
        }
    }
}
