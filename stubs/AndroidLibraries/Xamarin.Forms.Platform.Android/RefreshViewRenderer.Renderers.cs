// Stand-in for Xamarin.Forms.Platform.Android's RefreshViewRenderer members the head's renderers
// call: the pull distance that starts a refresh.
namespace Xamarin.Forms.Platform.Android
{
    public partial class RefreshViewRenderer
    {
        public int DistanceToTriggerSync { get; private set; } = -1;

        public void SetDistanceToTriggerSync(int distance) => DistanceToTriggerSync = distance;
    }
}
