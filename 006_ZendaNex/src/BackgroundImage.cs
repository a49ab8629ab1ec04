/*
 * Picks a platform-specific image file name from a comma-separated SourceText and assigns it to
 * the Image's Source. Both a SourceText change and a flip in the orientation derived from the
 * allocated size go through sourceTextChanged into getSourceFromSourceText. On iOS a suffix is
 * chosen by comparing a screen size from a device service against descending thresholds. On UWP
 * only the orientation matters. Elsewhere the last path segment of the name is used, with hyphens
 * turned into underscores on Android.
 */
using System;
using System.ComponentModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using ZendaNex.Model;

namespace ZendaNex
{
    [DesignTimeVisible(true)]
    public class BackgroundImage : Image
    {
        /// <summary>
        /// Resolved once for the type. GetService returns null when no IDeviceInfo is registered;
        /// the iOS branch then yields a null source and the UWP branch the landscape name.
        /// </summary>
        private static readonly IDeviceInfo deviceInfo = Host.Services.GetService<IDeviceInfo>();

        /// <summary>
        /// Expected shape is "name[,ext[,flag]]": the extension defaults to png, and the third
        /// field only affects iOS non-phone sizes. Every set reruns the name selection at once.
        /// </summary>
        public static readonly BindableProperty SourceTextProperty = BindableProperty.Create(nameof(SourceText), typeof(string), typeof(BackgroundImage), null, propertyChanged:
            (b, o, n) =>
            {
                ((BackgroundImage)b).sourceTextChanged((string)n);
            }
        );

        /// <summary>
        /// Null until the first size allocation, so the first layout always counts as a change and
        /// reloads the source.
        /// </summary>
        private DeviceOrientation? oldOrientation;

        public string SourceText
        {
            get
            {
                return (string)GetValue(SourceTextProperty);
            }
            set
            {
                SetValue(SourceTextProperty, value);
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Orientation comes from this element's own allocated size, not the screen, and a
            // square size counts as portrait; e.g. 800x600 gives Landscape.
            DeviceOrientation orientation = (width > height) ? DeviceOrientation.Landscape : DeviceOrientation.Portrait;
            if (oldOrientation != orientation)
            {
                oldOrientation = orientation;
                // Only a switch between the two orientations reloads, so repeated resizes within
                // one orientation leave Source alone.
                OnOrientationChanged(orientation);
            }
        }

        protected virtual void OnOrientationChanged(DeviceOrientation orientation)
        {
            // Reevaluates the current SourceText, because the iOS and UWP names depend on the
            // orientation or screen size read at call time.
            sourceTextChanged(SourceText);
        }

        private void sourceTextChanged(string value)
        {
            var s = getSourceFromSourceText(value);
            if (s != null)
                Source = s;
            else
                Source = null;

        }
        private string getSourceFromSourceText(string param)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(param))
                {

                    // Empty pieces are dropped, so an empty middle field shifts later fields left;
                    // e.g. "bg,,true" gives ["bg","true"], making "true" the extension.
                    var ss = param.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (ss == null || ss.Length == 0)
                        return null;
                    
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        var s = ss[0];
                        var ext = ss.Length > 1 ? ss[1] : "png";
                        var isIphoneXPadding = ss.Length > 2 ? ss[2] == "true" : false;

                        if (deviceInfo != null)
                        {
                            var rs = deviceInfo.GetFullScreenSize();
                            var h = rs.Height;
                            var w = rs.Width;
                            if (Device.Idiom == TargetIdiom.Phone)
                            { 
                                if (h >= 2688) return $"{s}-Portrait-896h@3x.{ext}";
                                if (h >= 2436) return $"{s}-Portrait-812h@3x.{ext}";
                                if (h >= 2208) return $"{s}-Portrait-736h@3x.{ext}";
                                if (h >= 1792) return $"{s}-Portrait-896h@2x.{ext}";
                                if (h >= 1334) return $"{s}-Portrait-667h@2x.{ext}";
                                if (h >= 1136) return $"{s}-Portrait-568h@2x.{ext}";
                                return $"{s}-Portrait-480h@2x.{ext}";
                            }
                            // Non-phone idioms choose between portrait and landscape names by the
                            // orientation the device service reports.
                            if (deviceInfo.GetScreenOrientation() == DeviceOrientation.Portrait)
                            {
                                // Unless the third field is exactly "true", h is pinned to 2048,
                                // so portrait yields the 1024h@2x name and the larger thresholds
                                // apply only with the flag.
                                if(!isIphoneXPadding) { h = 2048; }
                                if (h >= 2732) return $"{s}-Portrait-1366h@2x.{ext}";
                                if (h >= 2388) return $"{s}-Portrait-1194h@2x.{ext}";
                                if (h >= 2224) return $"{s}-Portrait-1112h@2x.{ext}";
                                if (h >= 2048) return $"{s}-Portrait-1024h@2x.{ext}";
                                return $"{s}-Portrait-1024h.{ext}";
                            }
                            else
                            {
                                // Same pinning for landscape, compared against the width instead
                                // of the height.
                                if (!isIphoneXPadding) { w = 2048; }
                                if (w >= 2732) return $"{s}-Landscape-1366h@2x.{ext}";
                                if (w >= 2388) return $"{s}-Landscape-1194h@2x.{ext}";
                                if (w >= 2224) return $"{s}-Landscape-1112h@2x.{ext}";
                                if (w >= 2048) return $"{s}-Landscape-1024h@2x.{ext}";
                                return $"{s}-Landscape-1024h.{ext}";
                            }
                            
                        }
                        // Reached only when the device service could not be resolved.
                        return null;
                    }

                    if (Device.RuntimePlatform == Device.UWP)
                    {
                        var s = ss[0];
                        var ext = ss.Length > 1 ? ss[1] : "png";

                        // With a null device service the comparison is false, so the landscape
                        // name is returned.
                        if (deviceInfo?.GetScreenOrientation() == DeviceOrientation.Portrait)
                            return $"{s}-Portrait-1024h@2x.{ext}";
                        else
                            return $"{s}-Landscape-1024h@2x.{ext}";
                    }


                    //Android
                    var s1 = ss[0];
                    var ext1 = ss.Length > 1 ? ss[1] : "png";
                    // Keeps only the last path segment; e.g. "images/bg-main,jpg" becomes
                    // "bg-main", and on Android "bg_main.jpg".
                    var sa = s1.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                    if (sa != null && sa.Length > 0)
                    {
                        s1 = sa[sa.Length - 1].ToString();
                    }
                    if (Device.RuntimePlatform == Device.Android)
                        return $"{s1.Replace('-', '_')}.{ext1}";
                    //fallback
                    return $"{s1}.{ext1}";
                }
            }
            catch
            {

            }
            // Also the result for null or whitespace text and whenever any step throws, since the
            // catch discards the exception.
            return null;
        }

    }
}
