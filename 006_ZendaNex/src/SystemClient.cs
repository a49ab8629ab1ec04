/*
 * Posts heartbeat and support reports to the recorder API as multipart forms that share the same
 * three base fields from createPostContent; the support variant also attaches the log as a
 * plain-text file part when there is log text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ZendaNex
{
    public class SystemClient : ISystemClient
    {
        readonly IRestService restService;

        public SystemClient(IRestService restService)
        {
            this.restService = restService;
        }

        public Task<RestRequestResponse> HeartbeatAsync(string id, Dictionary<string, object> data)
        {
            // A new form is built on every call, so the timestamp is taken at the moment of
            // sending.
            var formData = createPostContent(id, data);
            return restService.MakeRecorderAPIRestRequestAsync("system/heartbeat", RequestMethod.POST, formData);
        }

        public Task<RestRequestResponse> SupportRequestAsync(string id, Dictionary<string, object> data, string logContents)
        {
            var formData = createPostContent(id, data);
            if (!string.IsNullOrEmpty(logContents))
            {
                var attachment = new ByteArrayContent(System.Text.Encoding.UTF8.GetBytes(logContents));
                attachment.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("text/plain");
                formData.Add(attachment, "attachment", "app_log.txt");
            }

            return restService.MakeRecorderAPIRestRequestAsync("system/support", RequestMethod.POST, formData);
        }

        private MultipartFormDataContent createPostContent(string id, Dictionary<string, object> data)
        {
            // The fields are the id, the whole dictionary serialized as one JSON string (empty
            // when data is null), and the current UTC time in round-trip "o" format, which ends in
            // Z.
            return new MultipartFormDataContent()
            {
                { new StringContent(id), "id" },
                { new StringContent((data != null) ? JsonConvert.SerializeObject(data) : string.Empty), "data" },
                { new StringContent(DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture)), "ts" }
            };
        }
    }
}
