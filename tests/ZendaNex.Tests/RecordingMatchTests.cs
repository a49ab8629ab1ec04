using Xunit;
using ZendaNex.Model;

namespace ZendaNex.Tests
{
    /// <summary>
    /// When two recordings are the same one (RecordingItemEqualityComparer), the rule the queue and
    /// library lists merge by.
    /// </summary>
    public class RecordingMatchTests
    {
        [Theory]
        [InlineData("7", "A", "7", "B", true)]
        [InlineData("7", "A", "8", "A", false)]
        [InlineData("", "A", null, "A", true)]
        [InlineData("", "A", null, "B", false)]
        public void RecordingsMatchByIdElseByTitleAndPath(string id1, string title1, string id2, string title2, bool same)
        {
            var first = new RecordQueueItem { ID = id1, Title = title1, BrowsePath = "Kids" };
            var second = new RecordQueueItem { ID = id2, Title = title2, BrowsePath = "Kids" };

            Assert.Equal(same, RecordingItemEqualityComparer.Default.Equals(first, second));
        }
    }
}
