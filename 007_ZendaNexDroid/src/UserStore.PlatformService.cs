namespace ZendaNex.Droid
{
    /// <summary>
    /// The Android store behind UserStoreService: the private and the shared settings are both
    /// kept in this app's secure storage under their service ID.
    /// </summary>
    public partial class UserStore : IUserStorePlatformService
    {
        public string GetServiceSetting(UserStoreType storeType, string serviceID, string key)
        {
            return GetServiceSetting(serviceID, key);
        }

        public void SetServiceSetting(UserStoreType storeType, string serviceID, string key, string value, bool synchronizable)
        {
            SetServiceSetting(serviceID, key, value, synchronizable);
        }

        public void DeleteServiceSettings(UserStoreType storeType, string serviceID)
        {
            DeleteServiceSettings(serviceID);
        }
    }
}
