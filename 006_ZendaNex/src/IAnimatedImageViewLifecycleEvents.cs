/*
 * Two callbacks, Loaded and Unloaded, for an animated image view's lifecycle.
 */
namespace ZendaNex
{
    public interface IAnimatedImageViewLifecycleEvents
    {
        void Loaded();
        void Unloaded();
    }
}
