using Android.App;
using Android.Content;
using Xunit;
using ZendaNex.Model;
using ZendaNex.ViewModel;

namespace ZendaNex.Tests
{
    /// <summary>Job 23: a link in the app's URI scheme, handed to the running activity as Android hands it.</summary>
    [Collection("Phone")]
    public class DeepLinkJobTests
    {
        public DeepLinkJobTests() => Phone.Home();

        [Fact]
        public void AnAppLinkOpensTheSectionItNames()
        {
            Phone.Do("tap queueButton");

            Phone.On(_ =>
            {
                // An app link in a notification's "nl" extra (a zendanex:// data URI is a Branch link, which the Branch stand-in cannot decode).
                var intent = new Intent(Intent.ActionView);
                intent.PutExtra("nl", "zendanex://library");
                new Instrumentation().CallActivityOnNewIntent(Xamarin.Essentials.Platform.CurrentActivity, intent);
                return 0;
            });

            Assert.Contains("[library] TemplatedView", Phone.WaitFor("[library] TemplatedView"));
            Assert.Equal(CloudItem.Library, Phone.On(_ => ((Cloud)App.Instance.BindingContext).SelectedItem));
        }
    }
}
