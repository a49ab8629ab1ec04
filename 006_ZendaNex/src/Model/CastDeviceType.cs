/*
 * Cast target device families, numbered 0 through 2 in declaration order.
 */
namespace ZendaNex.Model
{
    public enum CastDeviceType
    {
        Chromecast = 0,
        Amazon,
        Roku
    }
}
