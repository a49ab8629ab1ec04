// Stand-in for FFImageLoading.Forms.ImageSourceConverter: turns a string into the image source it names.
using System;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    /// <summary>
    /// An absolute http(s) URL gives a UriImageSource, anything else a FileImageSource.
    /// </summary>
    public class ImageSourceConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            if (value == null)
                return null;

            return Uri.TryCreate(value, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                ? ImageSource.FromUri(uri)
                : ImageSource.FromFile(value);
        }
    }
}
