// Stand-in for Xamarin.Essentials.DeviceDisplay: the main screen.
namespace Xamarin.Essentials
{
    /// <summary>
    /// This machine has no screen; the app's screen is the host's text view, which is taken to be
    /// a portrait phone screen of 1080 x 1920 pixels.
    /// </summary>
    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo { get; } = new DisplayInfo(1080, 1920);
    }
}
