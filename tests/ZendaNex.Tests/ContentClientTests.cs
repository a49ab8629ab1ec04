using System.Threading.Tasks;
using Xunit;

namespace ZendaNex.Tests
{
    /// <summary>
    /// The content directory's error answers and search suggestions through
    /// ContentClient against stubs/Server.
    /// </summary>
    public class ContentClientTests
    {
        readonly ContentClient content = new ContentClient(Rest.Service());

        [Fact]
        public async Task AChannelThatNeedsALoginThrowsTheLoginException()
        {
            await Assert.ThrowsAsync<MediaBrowsingLoginException>(() => content.GetChildrenAsync(Rest.Cds, "movies"));
        }

        [Fact]
        public async Task AnUnknownItemThrowsSessionExpired()
        {
            await Assert.ThrowsAsync<SessionExpiredException>(() => content.GetDetailsAsync(Rest.Cds, "no-such-item"));
        }

        [Fact]
        public async Task SearchSuggestionsAreTheChannelsMatchingNamesOnce()
        {
            var suggestions = await content.GetSearchSuggestionsAsync(Rest.Cds + "content/news/suggest/", "World T");
            Assert.Equal(new[] { "World Tonight" }, suggestions);
        }
    }
}
