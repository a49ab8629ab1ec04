namespace ZendaNex
{
    /// <summary>
    /// The messaging SDK's in-app messages (the platform implements it). Pausing nests: each
    /// SetInAppMessageAutoDisplay(false) needs its own SetInAppMessageAutoDisplay(true).
    /// </summary>
    public interface IIterableSDK
    {
        void SetInAppMessageAutoDisplay(bool enabled);
    }
}
