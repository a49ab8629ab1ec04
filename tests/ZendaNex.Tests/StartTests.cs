using Xunit;
using ZendaNex.Model;
using ZendaNex.ViewModel;

namespace ZendaNex.Tests
{
    /// <summary>The app as Android starts it.</summary>
    [Collection("Phone")]
    public class StartTests
    {
        public StartTests() => Phone.Home();

        [Fact]
        public void TheAppStartsOnHomeWithItsChannelsAndATabShowsItsSection()
        {
            Assert.StartsWith("[mainPage] Page ZendaNex.Main", Phone.StartScreen);
            Assert.Contains("[channelsList] ChannelsList", Phone.StartScreen);

            var screen = Phone.Do("tap queueButton");

            Assert.Equal(CloudItem.Queue, Phone.On(_ => ((Cloud)App.Instance.BindingContext).SelectedItem));
            Assert.Contains("[queueList] CustomListView", screen);
        }
    }
}
