using System;
using System.Net.Http;
using System.Threading.Tasks;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// The user's messages and this device's push registration on the recorder API. Statuses
    /// go into the path as their number.
    /// </summary>
    public class NotificationClient : INotificationClient
    {
        const string NotificationUrl = "notification";

        readonly IRestService restService;

        public NotificationClient(IRestService restService)
        {
            this.restService = restService;
        }

        public Task<NotificationsCollection> GetAsync()
        {
            return restService.MakeRecorderAPIRestRequestAsync<NotificationsCollection>(NotificationUrl, RequestMethod.GET, null);
        }

        public Task<Notification> GetAsync(string id)
        {
            return restService.MakeRecorderAPIRestRequestAsync<Notification>($"{NotificationUrl}/{Uri.EscapeDataString(id)}", RequestMethod.GET, null);
        }

        /// <summary>
        /// Reads one message for a push that arrived on this device: the device's token stands in
        /// for the user's sign-in.
        /// </summary>
        public Task<Notification> GetAsync(string nid, string tokenType, string tokenValue)
        {
            return restService.MakeRecorderAPIRestRequestAsync<Notification>(
                $"{NotificationUrl}/{Uri.EscapeDataString(nid)}/device/{Uri.EscapeDataString(tokenType)}/{Uri.EscapeDataString(tokenValue)}", RequestMethod.GET, null);
        }

        public Task<RestRequestResponse> SetStatusAsync(string id, NotificationStatus status)
        {
            return restService.MakeRecorderAPIRestRequestAsync($"{NotificationUrl}/{Uri.EscapeDataString(id)}/status/{(int)status}", RequestMethod.PUT, null);
        }

        public Task<RestRequestResponse> SetStatusAllAsync(NotificationStatus status)
        {
            return restService.MakeRecorderAPIRestRequestAsync($"{NotificationUrl}/status/{(int)status}", RequestMethod.PUT, null);
        }

        /// <summary>
        /// Registers this device for pushes; type names the push service, token is its token.
        /// </summary>
        public Task<RestRequestResponse> AddDeviceAsync(string type, string token)
        {
            var formData = new MultipartFormDataContent
            {
                { new StringContent(type ?? string.Empty), "type" },
                { new StringContent(token ?? string.Empty), "token" }
            };
            return restService.MakeRecorderAPIRestRequestAsync($"{NotificationUrl}/device", RequestMethod.POST, formData);
        }

        public Task<RestRequestResponse> RemoveDeviceAsync(string type, string token)
        {
            return restService.MakeRecorderAPIRestRequestAsync($"{NotificationUrl}/device/{Uri.EscapeDataString(type)}/{Uri.EscapeDataString(token)}", RequestMethod.DELETE, null);
        }

        /// <summary>
        /// Sends the e-mail about the recording id again.
        /// </summary>
        public Task<RestRequestResponse> ResendEmailAsync(string id)
        {
            return restService.MakeRecorderAPIRestRequestAsync($"{NotificationUrl}/resend/{Uri.EscapeDataString(id)}", RequestMethod.POST, null);
        }
    }
}
