/*
 * Holds the configuration section name and the content provider authority used for Android user
 * storage.
 */
namespace ZendaNex.Droid
{
    public class UserStoreOptions
    {
        public const string Section = "UserStore.Android";

        public string ContentProviderClientAuthority { get; set; }
    }
}
