using System;
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace ZendaNex.Tests
{
    /// <summary>Retry.DoAsync, which downloads run through.</summary>
    public class RetryTests
    {
        [Theory]
        [InlineData(HttpStatusCode.InternalServerError, 3)]
        [InlineData(HttpStatusCode.NotFound, 1)]
        public async Task TransientStatusesAreRetriedAndPermanentOnesAreNot(HttpStatusCode status, int attempts)
        {
            var count = 0;
            Task<int> fail()
            {
                count++;
                throw new DownloadHttpStatusCodeException(status);
            }

            await Assert.ThrowsAnyAsync<Exception>(() => Retry.DoAsync(fail, TimeSpan.Zero, 2));

            Assert.Equal(attempts, count);
        }

        [Fact]
        public async Task ASuccessAfterAFailureIsReturned()
        {
            var count = 0;
            var retried = 0;

            var result = await Retry.DoAsync(() => ++count < 2 ? throw new InvalidOperationException() : Task.FromResult(count), TimeSpan.Zero, 2, () => retried++);

            Assert.Equal((2, 1), (result, retried));
        }
    }
}
