/*
 * Platform key-value storage grouped by store type and service ID. It can delete all settings for
 * a service and look up a unique device ID.
 */
using ZendaNex.Model;
using Xamarin.Forms;

namespace ZendaNex
{
    public interface IUserStorePlatformService
    {
        string GetServiceSetting(UserStoreType storeType, string serviceID, string key);
        void SetServiceSetting(UserStoreType storeType, string serviceID, string key, string value, bool synchronizable);
        void DeleteServiceSettings(UserStoreType storeType, string serviceID);
        string GetUniqueDeviceID(string serviceID);
    }
}
