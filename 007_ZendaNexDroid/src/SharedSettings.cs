using Android.Content;

namespace ZendaNex.Droid
{
    /// <summary>
    /// The app's shared settings, kept in Android shared preferences; a key not yet written reads
    /// as null, false or 0.
    /// </summary>
    public class SharedSettings : ISharedSettings
    {
        private const string preferencesName = "SharedSettings";

        private static ISharedPreferences preferences => Android.App.Application.Context.GetSharedPreferences(preferencesName, FileCreationMode.Private);

        public string GetStringValue(string key)
        {
            return preferences.GetString(key, null);
        }

        public bool GetBoolValue(string key)
        {
            return preferences.GetBoolean(key, false);
        }

        public int GetIntValue(string key)
        {
            return preferences.GetInt(key, 0);
        }

        public void SetStringValue(string key, string value)
        {
            preferences.Edit().PutString(key, value).Apply();
        }

        public void SetBoolValue(string key, bool value)
        {
            preferences.Edit().PutBoolean(key, value).Apply();
        }

        public void SetIntValue(string key, int value)
        {
            preferences.Edit().PutInt(key, value).Apply();
        }
    }
}
