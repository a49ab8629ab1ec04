// Stand-in for the FFImageLoading.Helpers extension methods the app's download caches call.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace FFImageLoading.Helpers
{
    public static class HelperExtensions
    {
        /// <summary>
        /// Disposes, ignoring a failure to do so.
        /// </summary>
        public static void TryDispose(this IDisposable disposable)
        {
            try
            {
                disposable?.Dispose();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads the body as text in the charset the response names (UTF-8 when it names none),
        /// bufferSize bytes at a time.
        /// </summary>
        public static async Task<string> ReadAsStringAsync(this HttpContent content, int bufferSize, CancellationToken token)
        {
            var charset = content.Headers.ContentType?.CharSet;
            var encoding = string.IsNullOrWhiteSpace(charset) ? Encoding.UTF8 : Encoding.GetEncoding(charset.Trim('"'));
            using (var stream = await content.ReadAsStreamAsync(token).ConfigureAwait(false))
            using (var reader = new StreamReader(stream, encoding, true, bufferSize))
            {
                return await reader.ReadToEndAsync(token).ConfigureAwait(false);
            }
        }
    }
}
