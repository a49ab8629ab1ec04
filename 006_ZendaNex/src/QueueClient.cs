using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// The user's record queue on the recorder API. Adding costs credits; the server refuses
    /// (402) when the user has too few.
    /// </summary>
    public class QueueClient : IQueueClient
    {
        const string QueueUrl = "queue";

        readonly IRestService restService;

        public QueueClient(IRestService restService)
        {
            this.restService = restService;
        }

        /// <summary>
        /// Queues the video a record token (from the content server) stands for, with its
        /// thumbnails as PNG files; a missing thumbnail is left out.
        /// </summary>
        public Task<RestRequestResponse> AddAsync(string recordToken, byte[] smallThumb, byte[] largeThumb)
        {
            var formData = new MultipartFormDataContent
            {
                { new StringContent(recordToken ?? string.Empty), "record_token" }
            };
            addImage(formData, smallThumb, "small_thumb");
            addImage(formData, largeThumb, "large_thumb");
            return restService.MakeRecorderAPIRestRequestAsync(QueueUrl, RequestMethod.POST, formData);
        }

        /// <summary>
        /// Queues the given videos of a folder; each ID goes as its own "video_ids[]" field and
        /// the quality as its name.
        /// </summary>
        public Task<RestRequestResponse> AddAsync(string cdsUrl, string folderID, IEnumerable<string> videoIDs, VideoQuality quality)
        {
            var formData = new MultipartFormDataContent
            {
                { new StringContent(cdsUrl ?? string.Empty), "cds_url" },
                { new StringContent(folderID ?? string.Empty), "folder_id" },
                { new StringContent(quality.ToString()), "quality" }
            };
            foreach (var id in videoIDs ?? Array.Empty<string>())
            {
                formData.Add(new StringContent(id), "video_ids[]");
            }

            return restService.MakeRecorderAPIRestRequestAsync(QueueUrl + "/folder", RequestMethod.POST, formData);
        }

        public Task<RestRequestResponse> DeleteAsync(string id)
        {
            return restService.MakeRecorderAPIRestRequestAsync($"{QueueUrl}/{Uri.EscapeDataString(id)}", RequestMethod.DELETE, null);
        }

        public Task<RecordQueueItemsCollection> GetAsync()
        {
            return restService.MakeRecorderAPIRestRequestAsync<RecordQueueItemsCollection>(QueueUrl, RequestMethod.GET, null);
        }

        public Task<RecordQueueItem> GetAsync(string id)
        {
            return restService.MakeRecorderAPIRestRequestAsync<RecordQueueItem>($"{QueueUrl}/{Uri.EscapeDataString(id)}", RequestMethod.GET, null);
        }

        public Task<RecordQueueItemProgress> GetStatusAsync(string id)
        {
            return restService.MakeRecorderAPIRestRequestAsync<RecordQueueItemProgress>($"{QueueUrl}/{Uri.EscapeDataString(id)}/status", RequestMethod.GET, null);
        }

        /// <summary>
        /// Moves the item to rank (1 is the head of the queue).
        /// </summary>
        public Task<RestRequestResponse> SetRankAsync(string id, int rank)
        {
            return restService.MakeRecorderAPIRestRequestAsync($"{QueueUrl}/{Uri.EscapeDataString(id)}/rank/{rank.ToString(CultureInfo.InvariantCulture)}", RequestMethod.PUT, null);
        }

        private static void addImage(MultipartFormDataContent formData, byte[] image, string name)
        {
            if (image == null || image.Length == 0)
            {
                return;
            }

            var content = new ByteArrayContent(image);
            content.Headers.ContentType = MediaTypeHeaderValue.Parse("image/png");
            formData.Add(content, name, name + ".png");
        }
    }
}
