/*
 * Renders the custom web view element on Android by copying its wide-viewport flag and background
 * colour onto the native WebView, once when an element is attached and again whenever either
 * property changes. While the view is in a window, the activity's soft-input mode is set to
 * resize; on detach it goes back to pan. A custom web view client decides SSL errors from the
 * element's IgnoreSSLErrors flag at the moment each error happens. The client also watches for
 * navigations that begin with a close URL taken from the service container. It turns those into a
 * close request on the element instead of loading the page.
 */
using System;
using System.ComponentModel;
using Android.Annotation;
using Android.App;
using Android.Net.Http;
using Android.OS;
using Android.Webkit;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using IO = System.IO;
using Boolean = System.Boolean;
using Xamarin.Forms.Platform.Android;
using Android.Views;
using String = System.String;
using AWebView = Android.Webkit.WebView;

[assembly: ExportRenderer(typeof(ZendaNex.CustomWebView), typeof(ZendaNex.Droid.Renderers.CustomWebViewRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class CustomWebViewRenderer : WebViewRenderer
    {
        /// <summary>
        /// Typed copy of Element, set on every element change and cleared on dispose; the
        /// property-change handlers read it, so they depend on OnElementChanged having run with a
        /// CustomWebView.
        /// </summary>
        private CustomWebView element;

        public CustomWebViewRenderer(Android.Content.Context context) : base(context)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                element = null;
            }

            base.Dispose(disposing);
        }

        protected override void OnAttachedToWindow()
        {
            // AdjustResize makes the window shrink above the on-screen keyboard, so focused page
            // inputs stay visible; if the context is not an Activity the call does nothing.
            base.OnAttachedToWindow();
            (this.Context as Activity)?.Window?.SetSoftInputMode(SoftInput.AdjustResize);
        }

        protected override void OnDetachedFromWindow()
        {
            // The soft-input mode belongs to the whole activity window, so leaving the window
            // restores pan mode for every other screen.
            base.OnDetachedFromWindow();
            (this.Context as Activity)?.Window?.SetSoftInputMode(SoftInput.AdjustPan);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            // Hard cast: the renderer assumes its element is a non-null CustomWebView, because the
            // next two lines read its properties directly.
            element = (CustomWebView)Element;
            setupWideViewPort(element.UseWideViewPort);
            setupBackgroundColor(element.BackgroundColor);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            string property = e.PropertyName;

            // Only these two properties are mirrored onto the native control; every other change
            // is handled by the base renderer alone.
            if (property == CustomWebView.UseWideViewPortProperty.PropertyName)
            {
                setupWideViewPort(element.UseWideViewPort);
            }
            else if (property == VisualElement.BackgroundColorProperty.PropertyName)
            {
                setupBackgroundColor(element.BackgroundColor);
            }
        }

        private void setupWideViewPort(Boolean viewPortValue)
        {
            try
            {
                // Both settings take the same value, so a page is laid out at its viewport width
                // and zoomed out to fit; any exception, such as a missing Control, is swallowed
                // and the earlier settings stay.
                WebSettings webSetting = Control.Settings;

                webSetting.LoadWithOverviewMode = viewPortValue;
                webSetting.UseWideViewPort = viewPortValue;
            }
            catch
            {
            }
        }

        private void setupBackgroundColor(Color backgroundColor)
        {
            Control.SetBackgroundColor(backgroundColor.ToAndroid());
        }

        protected override WebViewClient GetWebViewClient()
        {
            // Replacing the default client is what enables the SSL and close-URL handling below;
            // the client keeps this renderer so it can find the current element later.
            return new CustomFormsWebViewClient(this);
        }

        private class CustomFormsWebViewClient : FormsWebViewClient
        {
            readonly CustomWebViewRenderer renderer;
            readonly string closeUrl;

            public CustomFormsWebViewClient(CustomWebViewRenderer renderer) : base(renderer)
            {
                this.renderer = renderer;

                // Resolved once per client; GetRequiredService throws when no handler is
                // registered, so creating the client fails.
                IDeviceInfoUrlHandler deviceInfoUrlHandler = Host.Services.GetRequiredService<IDeviceInfoUrlHandler>();

                this.closeUrl = deviceInfoUrlHandler.WebUIControlCloseUrl;
            }

            public override void OnReceivedSslError(AWebView view, SslErrorHandler handler, SslError error)
            {
                // With no handler there is nothing to decide, and the error is left alone.
                if (handler is not null)
                {
                    CustomWebView customWebView = getCustomWebView();

                    // The element is looked up when the error happens, so the current flag is
                    // used; a missing element and a false flag both cancel the load.
                    if (customWebView is not null && customWebView.IgnoreSSLErrors)
                    {
                        handler.Proceed();
                    }
                    else
                    {
                        handler.Cancel();
                    }
                }
            }

            private CustomWebView getCustomWebView()
            {
                // Yields null when no element is attached or when the element is not a
                // CustomWebView.
                return (renderer as WebViewRenderer)?.Element as CustomWebView;
            }

            /// <summary>
            /// Request-based overload, used from API 24 onwards: close URLs are consumed by
            /// returning true, and all other URLs go to the base Forms client.
            /// </summary>
            [TargetApi(Value = (int)BuildVersionCodes.N)]
            public override Boolean ShouldOverrideUrlLoading(AWebView view, IWebResourceRequest request)
            {
                if (shouldOverrideUrlLoading(request?.Url?.ToString()))
                {
                    return true;
                }

                return base.ShouldOverrideUrlLoading(view, request);
            }

            [Obsolete]
            public override Boolean ShouldOverrideUrlLoading(AWebView view, String url)
            {
                // The close-URL check runs here only below API 24, where this string overload is
                // the one the system calls; on newer versions it defers straight to the base.
                if (Build.VERSION.SdkInt < BuildVersionCodes.N)
                {
                    if (shouldOverrideUrlLoading(url))
                    {
                        return true;
                    }
                }

                return base.ShouldOverrideUrlLoading(view, url);
            }

            private Boolean shouldOverrideUrlLoading(String url)
            {
                // Ordinal prefix match, so any URL that starts with the close URL counts,
                // including ones with extra path or query text after it.
                if (url is not null && url.StartsWith(this.closeUrl, StringComparison.Ordinal))
                {
                    CustomWebView customWebView = getCustomWebView();

                    if (customWebView is not null)
                    {
                        // The element parses the result out of the URL; a null result is logged
                        // and passed on unchanged.
                        Boolean? result = CustomWebView.GetCloseResultFromUrl(url);

                        Logger.Log("INFO: CustomFormsWebViewClient.shouldOverrideUrlLoading: Requesting close with result " + result.ToString() + " (" + url + ")");

                        // Returning true after raising the request stops the WebView from loading
                        // the close URL; if no element is attached, false is returned and the URL
                        // loads normally.
                        customWebView.RaiseCloseRequested(result);

                        return true;
                    }
                }

                return false;
            }
        }
    }
}
