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
    }
}
