/*
 * Declares one platform switch that turns automatic display of in-app messages on or off.
 */
namespace ZendaNex
{
    public interface IIterablePlatformSDK
    {
        void SetInAppMessageAutoDisplay(bool enabled);
    }
}
