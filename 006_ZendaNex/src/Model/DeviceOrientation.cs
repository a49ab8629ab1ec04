/*
 * Two orientations; Portrait is zero and so is the default value.
 */
namespace ZendaNex.Model
{
    public enum DeviceOrientation
    {
        Portrait = 0,
        Landscape
    }
}
