/*
 * Sends a support request to the recorder API as a multipart form: a description that is always
 * present, an optional request id, a newly generated id, and the log text attached as a plain-text
 * file when there is any.
 */
using System;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace ZendaNex
{
    public class SupportClient : ISupportClient
    {
        readonly IRestService restService;

        public SupportClient(IRestService restService)
        {
            this.restService = restService;
        }

        public Task<RestRequestResponse> SubmitAsync(string requestContent, string rid, string logContents)
        {
            var formData = new MultipartFormDataContent()
            {
                { new StringContent(!string.IsNullOrEmpty(requestContent) ? requestContent : string.Empty), "description" }
            };
            if (!string.IsNullOrEmpty(rid))
            {
                formData.Add(new StringContent(rid), "rid");
            }
            var uid = generateSupportUID();
            if (!string.IsNullOrEmpty(uid))
            {
                formData.Add(new StringContent(uid), "uid");
            }
            if (!string.IsNullOrEmpty(logContents))
            {
                var attachment = new ByteArrayContent(System.Text.Encoding.UTF8.GetBytes(logContents));
                // The log is sent as a UTF-8 file part named app_log.txt under the attachment
                // field.
                attachment.Headers.ContentType = MediaTypeHeaderValue.Parse("text/plain");
                formData.Add(attachment, "attachment", "app_log.txt");
            }

            return restService.MakeRecorderAPIRestRequestAsync("support", RequestMethod.POST, formData);
        }

        private string generateSupportUID()
        {
            // The "N" format gives 32 hex digits with no hyphens, and the value is new on every
            // call.
            return Guid.NewGuid().ToString("N", CultureInfo.InvariantCulture);
        }
    }
}
