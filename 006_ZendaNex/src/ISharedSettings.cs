/*
 * Typed get and set by key, with one pair each for string, bool and int values.
 */
namespace ZendaNex
{
    public interface ISharedSettings
    {
        string GetStringValue(string key);
        bool GetBoolValue(string key);
        int GetIntValue(string key);
        void SetStringValue(string key, string value);
        void SetBoolValue(string key, bool value);
        void SetIntValue(string key, int value);
    }
}
