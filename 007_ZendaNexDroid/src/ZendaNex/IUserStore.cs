namespace ZendaNex
{
    /// <summary>
    /// Settings kept per service in the device's secure store, and the device's own id.
    /// </summary>
    public interface IUserStore
    {
        string GetServiceSetting(string serviceID, string key);
        void SetServiceSetting(string serviceID, string key, string value, bool synchronizable);
        void DeleteServiceSettings(string serviceID);
        string GetUniqueDeviceID(string serviceID);
    }
}
