using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace ZendaNex.Tests
{
    /// <summary>Browsing and searching the content directory (jobs 8, 9, 10, 13) through ContentClient against stubs/Server.</summary>
    public class ContentClientTests
    {
        readonly ContentClient content = new ContentClient(Rest.Service());

        [Fact]
        public async Task TheGlobalConfigNamesTheContentDirectory()
        {
            var settings = Fake<IRestSettingsService>.Of(("get_GBLRestUrl", _ => BackEnd.Url + "gbl/"));

            var config = await new GlobalClient(Rest.Service(), settings).GetConfigAsync();

            Assert.Equal(BackEnd.Url + "cds", Assert.Single(config.CDSUrls));
        }

        [Fact]
        public async Task ChannelsAndTheirFoldersAreListed()
        {
            var channels = await content.GetChannelsAsync(Rest.Cds);
            Assert.Contains(channels, c => c.ID == "news");

            var children = await content.GetChildrenAsync(Rest.Cds, "news");
            Assert.Equal(new[] { "news-world", "news-science" }, children.Select(c => c.ID));
        }

        [Fact]
        public async Task AChannelThatNeedsALoginThrowsTheLoginException()
        {
            await Assert.ThrowsAsync<MediaBrowsingLoginException>(() => content.GetChildrenAsync(Rest.Cds, "movies"));
        }

        [Fact]
        public async Task TheDorlevikCategoriesComeFromTheGlobalApi()
        {
            var categories = await content.GetPersonalizedCategoriesAsync(BackEnd.Url + "gbl/");

            Assert.Equal(new[] { "Continue Watching", "For You" }, categories.Select(c => c.Name));
        }

        [Fact]
        public async Task AnUnknownItemThrowsSessionExpired()
        {
            await Assert.ThrowsAsync<SessionExpiredException>(() => content.GetDetailsAsync(Rest.Cds, "no-such-item"));
        }

        [Fact]
        public async Task SearchAndSuggestionsFindTheChannelsVideos()
        {
            var found = await content.SearchAsync(Rest.Cds, "news", "sky");
            Assert.Equal(new[] { "news-science-2" }, found.Results.Select(r => r.ID));

            var suggestions = await content.GetSearchSuggestionsAsync(Rest.Cds + "content/news/suggest/", "World T");
            Assert.Equal(new[] { "World Tonight" }, suggestions);
        }
    }
}
