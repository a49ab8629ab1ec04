/*
 * Makes FFImageLoading cache keys for URI images by joining the URI with a configured suffix.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ZendaNex
{
    public class CustomCacheKeyFactory : FFImageLoading.Forms.ICacheKeyFactory
    {
        private string customUriSuffix;

        public CustomCacheKeyFactory()
        {
        }

        public CustomCacheKeyFactory(string customUriSuffix)
        {
            this.customUriSuffix = customUriSuffix;
        }

        public string GetKey(ImageSource imageSource, object bindingContext)
        {
            if (imageSource == null)
            {
                return null;
            }
            if (imageSource is UriImageSource uriImageSource)
            {
                // A URI U with suffix v2 gives U+CustomUriSuffix+v2. With the parameterless
                // constructor the suffix is null and formats as empty. Any other source kind
                // returns null, just like a null source.
                return string.Format(CultureInfo.InvariantCulture, "{0}+CustomUriSuffix+{1}", uriImageSource.Uri, customUriSuffix);
            }
            return null;
        }
    }
}
