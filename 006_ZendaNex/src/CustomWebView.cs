using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A web view whose platform renderer can use the page's wide view port and accept pages whose
    /// certificate fails validation (IgnoreSSLErrors).
    /// </summary>
    [DesignTimeVisible(true)]
    public class CustomWebView : WebView
    {
        public static readonly BindableProperty UseWideViewPortProperty = BindableProperty.Create(
            propertyName: nameof(UseWideViewPort),
            returnType: typeof(bool),
            declaringType: typeof(CustomWebView),
            defaultValue: false);

        public bool UseWideViewPort
        {
            get { return (bool)GetValue(UseWideViewPortProperty); }
            set { SetValue(UseWideViewPortProperty, value); }
        }

        public static readonly BindableProperty IgnoreSSLErrorsProperty = BindableProperty.Create(
            propertyName: nameof(IgnoreSSLErrors),
            returnType: typeof(bool),
            declaringType: typeof(CustomWebView),
            defaultValue: false);

        public bool IgnoreSSLErrors
        {
            get { return (bool)GetValue(IgnoreSSLErrorsProperty); }
            set { SetValue(IgnoreSSLErrorsProperty, value); }
        }

        /// <summary>
        /// Raised by the platform renderer when the page navigates to the app's close URL, with
        /// the result that URL carries.
        /// </summary>
        public event EventHandler<bool?> CloseRequested;

        public void RaiseCloseRequested(bool? result)
        {
            CloseRequested?.Invoke(this, result);
        }

        /// <summary>
        /// The close URL's res query value as a boolean; absent or not a boolean gives null.
        /// </summary>
        public static bool? GetCloseResultFromUrl(string url)
        {
            if (Uri.TryCreate(url, UriKind.Absolute, out var uri))
            {
                var queryParams = StringTools.UrlQueryStringToDictionary(uri.Query);
                if (queryParams != null && queryParams.TryGetValue("res", out var resultValue) && bool.TryParse(resultValue, out var result))
                    return result;
            }

            return null;
        }
    }
}
