/*
 * Asynchronous notification operations: list all of them, fetch one by ID or by ID plus a device
 * token, set the status of one or of all, register or remove a device token, and resend an email
 * for an ID.
 */
using ZendaNex.Model;
using SQLite;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZendaNex
{
    public interface INotificationClient
    {
        Task<RestRequestResponse> ResendEmailAsync(string id);

        Task<RestRequestResponse> AddDeviceAsync(string type, string token);

        Task<NotificationsCollection> GetAsync();
        Task<Notification> GetAsync(string id);
        Task<Notification> GetAsync(string nid, string tokenType, string tokenValue);
        Task<RestRequestResponse> RemoveDeviceAsync(string type, string token);
        Task<RestRequestResponse> SetStatusAllAsync(NotificationStatus status);
        Task<RestRequestResponse> SetStatusAsync(string id, NotificationStatus status);
    }
}
