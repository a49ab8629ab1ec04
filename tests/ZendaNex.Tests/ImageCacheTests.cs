using System;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace ZendaNex.Tests
{
    /// <summary>The image disk cache (CustomDiskCache) and its database (ImageCacheDB) behind the app's image loading.</summary>
    [Collection("Phone")]
    public sealed class ImageCacheTests : IDisposable
    {
        readonly string path = Path.Combine(Path.GetTempPath(), "zendanex-images-" + Guid.NewGuid().ToString("N") + ".db");
        readonly ImageCacheDB cache;

        public ImageCacheTests()
        {
            cache = new ImageCacheDB(path, null);
        }

        public void Dispose()
        {
            cache.Dispose();
            File.Delete(path);
        }

        static ImageCacheEntry entry(string key, int expiresInMinutes, string etag = "a") =>
            new ImageCacheEntry { Key = key, ETag = etag, Expires = DateTime.UtcNow.AddMinutes(expiresInMinutes), Image = new byte[] { 1, 2, 3 } };

        [Fact]
        public async Task AMetadataUpdateKeepsTheImageAndCreatesNoRow()
        {
            await cache.AddAsync(entry("k1", 10));

            var update = entry("k1", 20, "b");
            update.Image = null;
            update.MetadataOnly = true;
            Assert.True(await cache.AddAsync(update));
            var unknown = entry("k2", 20);
            unknown.MetadataOnly = true;
            Assert.False(await cache.AddAsync(unknown));

            var stored = await cache.GetAsync("k1");
            Assert.Equal("b", stored.ETag);
            Assert.Equal(new byte[] { 1, 2, 3 }, stored.Image);
            Assert.Null(await cache.GetAsync("k2"));
        }

        [Fact]
        public async Task TheAppsDiskCacheStoresImageBytesSavedThroughTheLoadersInterface()
        {
            Phone.Home();
            var diskCache = FFImageLoading.ImageService.Instance.Config.DiskCache;
            var key = "poster-" + Guid.NewGuid().ToString("N");
            var written = false;
            await diskCache.AddToSavingQueueIfNotExistsAsync(key, new byte[] { 4, 5, 6 }, TimeSpan.FromMinutes(10), () => written = true);

            Assert.True(written);
            using (var stored = (MemoryStream)await diskCache.TryGetStreamAsync(key))
            {
                Assert.Equal(new byte[] { 4, 5, 6 }, stored.ToArray());
            }
        }

        [Fact]
        public async Task ExpiredEntriesAreNotListedAndAreDeleted()
        {
            await cache.AddAsync(entry("old", -1));
            await cache.AddAsync(entry("new", 10));

            Assert.Equal("new", Assert.Single(await cache.GetAsync()).Key);
            await cache.DeleteExpiredAsync();
            Assert.Null(await cache.GetAsync("old"));
        }
    }
}
