using System;
using System.IO;
using Xunit;

namespace ZendaNex.Tests
{
    /// <summary>
    /// The local SQLite store of bookmarks and download retries (SQLiteDatabaseManager).
    /// </summary>
    public sealed class LocalStoreTests : IDisposable
    {
        readonly string path = Path.Combine(Path.GetTempPath(), "zendanex-test-" + Guid.NewGuid().ToString("N") + ".db");
        readonly SQLiteDatabaseManager store;

        public LocalStoreTests()
        {
            store = new SQLiteDatabaseManager(null, path);
        }

        public void Dispose() => File.Delete(path);

        [Fact]
        public void RecreatingACloudItemKeepsItsBookmarkButAListCreateResetsIt()
        {
            store.CreateCloudItemId("r1");
            store.SetBookMarkTimeForCloudId("r1", 42.5);

            store.CreateCloudItemId("r1");
            Assert.Equal(42.5, store.GetBookmarkTimeForCloudId("r1"));

            store.CreateCloudItemIds(new[] { "r1" });
            Assert.Equal(0, store.GetBookmarkTimeForCloudId("r1"));
        }

        [Fact]
        public void ABookmarkOfAnUnknownItemIsStoredOnlyWhenCreateIsAsked()
        {
            Assert.False(store.SetBookMarkTimeForCloudId("r2", 7, create: false));
            Assert.False(store.IsCloudItemIdStored("r2"));

            Assert.True(store.SetBookMarkTimeForCloudId("r2", 7));
            Assert.Equal(new[] { "r2" }, store.GetStoredCloudItemIds());
        }

        [Fact]
        public void DownloadRetriesCountRepeatsAndIncrementCreatesNone()
        {
            store.AddDownloadRetry("d1");
            store.AddDownloadRetry("d1");
            store.AddDownloadRetry("d1");
            store.IncrementDownloadRetry("d1");
            store.IncrementDownloadRetry("d2");

            var retry = Assert.Single(store.GetRetryDownloads());
            Assert.Equal(("d1", 3), (retry.Id, retry.RetryCount));
            store.DeleteDownloadRetry("d1");
            Assert.False(store.DownloadRetryExist("d1"));
        }
    }
}
