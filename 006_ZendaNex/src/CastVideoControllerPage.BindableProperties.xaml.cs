/*
 * Registers the bindable property that backs the page's DeviceType, letting XAML or a binding set
 * which kind of cast device the page controls.
 */
using ZendaNex.Model;

using Xamarin.Forms;

namespace ZendaNex
{
    public partial class CastVideoControllerPage : ContentPage
    {
        /// <summary>
        /// Unset, it reads Chromecast; OneWay pushes source changes into the page but never writes
        /// back.
        /// </summary>
        public static readonly BindableProperty DeviceTypeProperty = BindableProperty.Create(nameof(DeviceType),
                                                                                             typeof(CastDeviceType),
                                                                                             typeof(CastVideoControllerPage),
                                                                                             CastDeviceType.Chromecast,
                                                                                             BindingMode.OneWay);
    }
}
