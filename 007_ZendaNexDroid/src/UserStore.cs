/*
 * Stores per-service key/value settings as a JSON-serialized Xamarin.Auth Account in
 * Xamarin.Essentials SecureStorage, keyed by service ID. Reads fall back to the older AccountStore
 * and copy its properties into secure storage. The old entries are deleted once every copied value
 * reads back the same. Each write reads, updates and rewrites the whole account, blocking on the
 * async storage calls with Wait. Failures are logged and show up as null results or unchanged
 * data.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Content;
using System.Linq;
using Xamarin.Auth;
using ZendaNex;
using Newtonsoft.Json;

namespace ZendaNex.Droid
{
	public partial class UserStore : IUserStore
	{
        /// <summary>
        /// Blocks on the async read; returns null when nothing is stored, when the JSON is blank,
        /// or when the read or deserialization throws.
        /// </summary>
        private Xamarin.Auth.Account getAccount(string serviceId)
		{
			try
			{
				var result = Xamarin.Essentials.SecureStorage.GetAsync(serviceId);
				result.Wait();
				var accountJson = result.Result;
				if (!string.IsNullOrWhiteSpace(accountJson))
				{
					return Newtonsoft.Json.JsonConvert.DeserializeObject<Xamarin.Auth.Account>(accountJson);
				}
			}
			catch (Exception ex)
			{
				Logger.Log("ERROR: UserStore.getAccount(" + serviceId + "): " + ex.Message);
			}
			return null;
		}

		private AccountStore createAccountStore()
		{
            try
            {
                return AccountStore.Create(MainApplication.AppContext);
            }
			catch (Exception ex)
			{
				Logger.Log("ERROR: UserStore.createAccountStore: " + ex.Message);
			}
			return null;
		}

		/// <summary>
		/// Falls back to the older AccountStore when secure storage has nothing, copying each
		/// property across and then deleting the old entries once all of them are stored.
		/// </summary>
		public string GetServiceSetting(string serviceID, string key)
        {
            // After a migration the old account supplies the return value, so the first call still
            // answers from the old store.
            var account = getAccount(serviceID);

            if (account == null)
            {
                try
                {
                    // createAccountStore returns null on failure, which makes this line throw into
                    // the catch below.
                    account = createAccountStore().FindAccountsForService(serviceID).FirstOrDefault();
                    if (account != null)
					{
						//Move settings from account to securestorage
						if (account.Properties != null)
						{
							foreach (var prop in account.Properties)
							{
								try
								{
									// Properties are written one by one, so the secure account is
									// re-read and re-saved once per key.
									SetServiceSetting(serviceID, prop.Key, prop.Value, false);
								}
								catch (Exception ex)
								{
									Logger.Log("ERROR: UserStore.GetServiceSetting(moving): " + ex.Message + ", key=" + prop.Key);
								}
							}
						}
						var moved = getAccount(serviceID);
						// Old entries are deleted only when every old property reads back from
						// secure storage with the same value. A partial copy keeps them; for
						// example, if one of three keys failed to save, the old account stays.
						if (account.Properties == null || account.Properties.All(p => moved?.Properties != null && moved.Properties.TryGetValue(p.Key, out var v) && v == p.Value))
						{
							deleteAccountStoreServiceSettings(serviceID);
						}
					}
                }
                catch (Exception ex)
                {
                    Logger.Log("ERROR: UserStore.GetServiceSetting(" + serviceID + "," + key + "): " + ex.Message);
                }
            }
            if (account?.Properties != null && account.Properties.ContainsKey(key))
            {
                return account.Properties[key];
            }
            return null;
        }

		public void SetServiceSetting(string serviceID, string key, string value, bool synchronizable)
        {
			var account = getAccount(serviceID);

			//Note: since we failed to remove old account store data, we just need to override it, if it exists
			if (account == null)
			{ 
				account = new Xamarin.Auth.Account();
			}
			try
			{
				// Assigning by key replaces any existing value; the whole account is then
				// serialized and stored under serviceID.
				account.Properties[key] = value;
				Xamarin.Essentials.SecureStorage.SetAsync(serviceID, Newtonsoft.Json.JsonConvert.SerializeObject(account)).Wait();
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: UserStore.SetServiceSetting: " + ex.Message);
            }
        }

        public void DeleteServiceSettings(string serviceID)
        {
			// Remove returns false when nothing was stored, so the warning also appears for
			// services that never had settings.
			if (!Xamarin.Essentials.SecureStorage.Remove(serviceID))
			{
				Logger.Log("WARNING: UserStore.DeleteServiceSettings: SecureStorage was not able to remove serviceID=" + serviceID);
			}
            // The old store is cleared too, so no entry remains for GetServiceSetting to migrate
            // back.
            deleteAccountStoreServiceSettings(serviceID);
		}

		private void deleteAccountStoreServiceSettings(string serviceID)
		{
			try
			{
				var accountStore = createAccountStore();
				var accounts = accountStore.FindAccountsForService(serviceID);
				if (accounts != null)
				{
					foreach (var account in accounts)
					{
						accountStore.Delete(account, serviceID);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Log("ERROR: UserStore.deleteAccountStoreServiceSettings(" + serviceID + "): " + ex.Message);
			}
		}

		/// <summary>
		/// serviceID is not used; the value is the Android ID from the secure settings.
		/// </summary>
		public string GetUniqueDeviceID(string serviceID)
        {
            return Android.Provider.Settings.Secure.GetString(MainApplication.AppContext.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
        }
    }
}
