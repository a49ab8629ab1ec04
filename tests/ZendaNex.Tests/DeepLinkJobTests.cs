using Xunit;
using ZendaNex.Model;
using ZendaNex.ViewModel;

namespace ZendaNex.Tests
{
    /// <summary>
    /// A link in the app's URI scheme, tapped: the host hands it to the running activity as
    /// Android does.
    /// </summary>
    [Collection("Phone")]
    public class DeepLinkJobTests
    {
        public DeepLinkJobTests() => Phone.Home();

        [Fact]
        public void AnAppLinkOpensTheSectionItNames()
        {
            Phone.Do("tap queueButton");

            // A peltarel:// link (a zendanex:// one is a Branch link, which the Branch stand-in
            // cannot decode).
            Phone.Do("open peltarel://library");

            Assert.Contains("[library] TemplatedView", Phone.WaitFor("[library] TemplatedView"));
            Assert.Equal(CloudItem.Library, Phone.On(_ => ((Cloud)App.Instance.BindingContext).SelectedItem));
        }

        /// <summary>
        /// A link push while the app is in the background posts a notification (its link in
        /// the content intent's extras); its tap brings the app back on the section the link names.
        /// A tracking push may carry its text as title and message, with no alert.
        /// </summary>
        [Theory]
        [InlineData("nt=l lnk=peltarel://queue alert=Queue%20ready", "Queue ready")]
        [InlineData("nt=k kochava=1 link=peltarel://queue title=Queue message=Queue%20is%20ready", "Queue is ready")]
        public void ALinkPushInTheBackgroundIsANotificationWhoseTapOpensTheLink(string push, string text)
        {
            Phone.Do("tap discoverButton");
            Phone.Do("home");
            try
            {
                Phone.Do("push " + push);
                Phone.Do("tap " + text);

                Assert.Contains("[queue] TemplatedView", Phone.WaitFor("[queue] TemplatedView"));
            }
            finally
            {
                Phone.Do("launch");
            }
        }
    }
}
