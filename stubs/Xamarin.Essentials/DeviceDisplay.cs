// Stand-in for Xamarin.Essentials.DeviceDisplay: the main screen, as the Android display metrics give it.
namespace Xamarin.Essentials
{
    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo
        {
            get
            {
                var metrics = Platform.AppContext.Resources.DisplayMetrics;
                return new DisplayInfo(metrics.WidthPixels, metrics.HeightPixels);
            }
        }
    }
}
