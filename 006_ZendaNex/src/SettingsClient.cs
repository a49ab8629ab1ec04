/*
 * Calls a content directory's per-channel settings endpoints, each built as cdsUrl + "settings/" +
 * channel id + a suffix, so cdsUrl must end in a slash. Requests that carry credentials serialize
 * their payload to JSON, encrypt it with AccessInfoEncryptor and post the bytes, while the two
 * plain lookups use the JSON GET helper. The sequence login also compresses its request and
 * expects an encrypted, gzip-compressed JSON reply, which it decrypts with the key carried in the
 * request data.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using WelsaRio;
using Newtonsoft.Json;
using ZendaNex.Crypto;
using ZendaNex.Model;

namespace ZendaNex
{
    public class SettingsClient : ISettingsClient
    {
        readonly IRestService restService;

        public SettingsClient(IRestService restService)
        {
            this.restService = restService;
        }

        /// <summary>
        /// The login info is turned into a credentials object before serializing, so only what
        /// ToCredentials keeps is sent; the cancel flag and token pass straight to the post.
        /// </summary>
        public async Task<CredentialsValidation> ValidateCredentialsAsync(string cdsUrl, string channelID, ChannelLoginInfo loginInfo, ValueHolder<bool> outIsCancelledManually = null, CancellationToken? cancellationToken = null)
        {
            var json = JsonConvert.SerializeObject(ChannelLoginInfo.ToCredentials(loginInfo));
            var encryptedData = AccessInfoEncryptor.Encrypt(json);
            // The post is awaited inside the using block so the content stays alive until the
            // request finishes; returning the task directly would dispose it while it is still in
            // use.
            using (var content = new ByteArrayContent(encryptedData))
            {
                return await restService.PostContentDirectoryDataAsync<CredentialsValidation>(cdsUrl + "settings/" + channelID + "/credentials/validate", content, outIsCancelledManually, true, true, cancellationToken).ConfigureAwait(false);
            }
        }

        public Task<System.Collections.Generic.IEnumerable<ProviderCode>> GetCableProvidersAsync(string cdsUrl, string channelID)
        {
            return restService.GetContentDirectoryJsonDataAsync<System.Collections.Generic.IEnumerable<ProviderCode>>(cdsUrl + "settings/" + channelID + "/providercodes");
        }

        public Task<ChannelCredentialsWebViewConfig> GetChannelCredentialsWebViewConfigAsync(string cdsUrl, string channelID)
        {
            return restService.GetContentDirectoryJsonDataAsync<ChannelCredentialsWebViewConfig>(cdsUrl + "settings/" + channelID + "/credentials/webview/config");
        }

        public async Task<CredentialsValidation> ValidateWebViewLoginAsync(string cdsUrl, string channelID, ChannelCredentialsWebViewData data)
        {
            var json = JsonConvert.SerializeObject(data);
            var encryptedData = AccessInfoEncryptor.Encrypt(json);
            using (var content = new ByteArrayContent(encryptedData))
            {
                return await restService.PostContentDirectoryDataAsync<CredentialsValidation>(cdsUrl + "settings/" + channelID + "/credentials/webview/validate", content, null, false, true, null).ConfigureAwait(false);
            }
        }

        public async Task<ChannelCredentialsSequenceCommand> ValidateSequenceLoginAsync(string cdsUrl, string channelID, ChannelCredentialsSequenceStatus data, CancellationToken? cancellationToken = null)
        {
            using (var content = new ByteArrayContent(AccessInfoEncryptor.EncryptCompressed(JsonConvert.SerializeObject(data))))
            {
                var responseBytes = await restService.PostContentDirectoryDataBytesAsync(cdsUrl + "settings/" + channelID + "/credentials/sequence/validate", content, cancellationToken).ConfigureAwait(false);
                // A null reply gives null rather than an error.
                if (responseBytes == null)
                {
                    return default;
                }

                // The reply is decrypted with data.Key from the same object that was sent, so Key
                // must be set before the call; the decrypted bytes are still gzip data.
                var decryptedBytes = AesGcm.Decrypt(responseBytes, data.Key);

                using var outputStream = new System.IO.MemoryStream();
                // The gzip stream disposes the input stream when it closes; the output has been
                // fully copied before this block ends, and outputStream stays open for the read
                // below.
                using (var inputStream = new System.IO.MemoryStream(decryptedBytes))
                using (var gzipStream = new System.IO.Compression.GZipStream(inputStream, System.IO.Compression.CompressionMode.Decompress))
                {
                    await gzipStream.CopyToAsync(outputStream).ConfigureAwait(false);
                }

                // A MemoryStream made with the default constructor exposes its buffer, so
                // TryGetBuffer succeeds, and Offset and Count limit the read to the written bytes
                // without a ToArray copy.
                outputStream.TryGetBuffer(out System.ArraySegment<byte> outputArrayBuffer);

                var json = System.Text.Encoding.UTF8.GetString(outputArrayBuffer.Array, outputArrayBuffer.Offset, outputArrayBuffer.Count);
                return JsonConvert.DeserializeObject<ChannelCredentialsSequenceCommand>(json);
            }
        }

        public async Task<System.Collections.Generic.List<ChannelProfile>> GetProfilesAsync(string cdsUrl, string id, ChannelLoginInfo info)
        {
            var json = JsonConvert.SerializeObject(ChannelLoginInfo.ToCredentials(info));
            var encryptedData = AccessInfoEncryptor.Encrypt(json);
            using (var content = new ByteArrayContent(encryptedData))
            {
                return await restService.PostContentDirectoryDataAsync<System.Collections.Generic.List<ChannelProfile>>(cdsUrl + "settings/" + id + "/credentials/profiles", content, null, false, false, null).ConfigureAwait(false);
            }
        }
    }
}
