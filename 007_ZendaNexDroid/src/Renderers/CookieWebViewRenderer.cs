using System;
using System.Collections.Generic;
using System.Net;
using Android.Webkit;
using Android.Views;
using Java.Interop;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Runtime;
using Newtonsoft.Json;
using AWebView = Android.Webkit.WebView;

[assembly: ExportRenderer(typeof(ZendaNex.CookieWebView), typeof(ZendaNex.Droid.Renderers.CookieWebViewRenderer))]

namespace ZendaNex.Droid.Renderers
{
    /// <summary>
    /// A CookieWebView on Android: its cookies, headers and user agent are set before its page
    /// loads, the page's JavaScript reaches the app through ZendaNexJSI and ZendaNexJSForm, and each
    /// page start and finish is raised on the element, a finished page first getting the form
    /// scripts (field collector, then the kept fields and the e-mail filled in, then the pages
    /// script). A page that closes its window asks the element to close.
    /// </summary>
    public class CookieWebViewRenderer : WebViewRenderer
    {
        public CookieWebViewRenderer(Android.Content.Context context) : base(context)
        {
        }

        public CookieWebView CookieWebView => Element as CookieWebView;

        /// <summary>
        /// Set once the page has reported its form fields or set it through ZendaNexJSI; the page's
        /// scripts read it back.
        /// </summary>
        public bool LoginStartLoading { get; set; }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            var webView = CookieWebView;
            if (webView == null || Control == null)
            {
                return;
            }

            Control.Settings.JavaScriptEnabled = true;
            Control.Settings.DomStorageEnabled = true;
            if (!string.IsNullOrEmpty(webView.UserAgent))
            {
                Control.Settings.UserAgentString = webView.UserAgent;
            }

            Control.AddJavascriptInterface(new ZendaNexJSI(this), nameof(ZendaNexJSI));
            Control.AddJavascriptInterface(new ZendaNexJSForm(this), nameof(ZendaNexJSForm));
            Control.SetWebChromeClient(new CookieWebChromeClient(this));

            var url = (webView.Source as UrlWebViewSource)?.Url;
            if (string.IsNullOrEmpty(url))
            {
                return;
            }

            foreach (Cookie cookie in webView.CookiesToSet ?? new CookieCollection())
            {
                CookieManager.Instance.SetCookie(url, cookie.Name + "=" + cookie.Value +
                    (string.IsNullOrEmpty(cookie.Domain) ? "" : "; Domain=" + cookie.Domain) +
                    (string.IsNullOrEmpty(cookie.Path) ? "" : "; Path=" + cookie.Path) +
                    (cookie.Secure ? "; Secure" : "") + (cookie.HttpOnly ? "; HttpOnly" : ""));
            }

            Control.LoadUrl(url, webView.HeadersToSet ?? new Dictionary<string, string>());
        }

        protected override WebViewClient GetWebViewClient()
        {
            return new CookieWebViewClient(this);
        }

        private class CookieWebViewClient : FormsWebViewClient
        {
            readonly CookieWebViewRenderer renderer;

            public CookieWebViewClient(CookieWebViewRenderer renderer) : base(renderer)
            {
                this.renderer = renderer;
            }

            public override void OnPageStarted(AWebView view, string url, Android.Graphics.Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);

                renderer.CookieWebView?.RaisePageNavigating(new CookieNavigationEventArgs(url));
            }

            public override void OnPageFinished(AWebView view, string url)
            {
                base.OnPageFinished(view, url);

                var webView = renderer.CookieWebView;
                if (webView == null)
                {
                    return;
                }

                view.ExecuteScript(webView.GetFormFieldCollectorScript());

                var fieldsScript = webView.GetInputFieldsAutoFillScript();
                if (fieldsScript != null)
                {
                    view.ExecuteScript(fieldsScript);
                }

                // The channel's own fill script is called with the e-mail, as the kept fields are.
                if (!string.IsNullOrEmpty(webView.AutoFillJavaScript) && !string.IsNullOrEmpty(webView.AutoFillValue))
                {
                    view.ExecuteScript(webView.AutoFillJavaScript + "(" + JsonConvert.SerializeObject(webView.AutoFillValue) + ");");
                }

                if (!string.IsNullOrEmpty(webView.PagesJavaScript))
                {
                    view.ExecuteScript(webView.PagesJavaScript);
                }

                webView.RaisePageNavigated(new CookieNavigatedEventArgs(url));
            }
        }

        private class CookieWebChromeClient : WebChromeClient
        {
            readonly CookieWebViewRenderer renderer;

            public CookieWebChromeClient(CookieWebViewRenderer renderer)
            {
                this.renderer = renderer;
            }

            public override void OnCloseWindow(AWebView window)
            {
                renderer.CookieWebView?.RaiseCloseRequested();
            }
        }
    }

    /// <summary>
    /// Object exposed to the page's JavaScript. It reads and writes the element's Extra dictionary
    /// and the renderer's loading flag, with callback versions that report their result back to the
    /// page.
    /// </summary>
    internal class ZendaNexJSI : Java.Lang.Object
    {
        readonly CookieWebViewRenderer cookieWebViewRenderer;

        public ZendaNexJSI(CookieWebViewRenderer cookieWebViewRenderer)
        {
            this.cookieWebViewRenderer = cookieWebViewRenderer;
        }

        public ZendaNexJSI(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// Resolved on each call, so it follows the renderer's current element and yields null once
        /// the renderer or element is gone.
        /// </summary>
        Dictionary<string, string> Extra => (cookieWebViewRenderer?.Element as CookieWebView)?.Extra;

        [Export("getItem")]
        [JavascriptInterface]
        public string getItem(string key)
        {
            var extra = Extra;

            if (extra == null)
                return null;

            // JavaScript bridge calls arrive off the UI thread, so each access to the shared
            // dictionary takes a lock on it.
            lock (extra)
            {
                if (false == Extra.TryGetValue(key, out var value) || value == null)
                    return null;

                return value;
            }
        }

        [Export("setItem")]
        [JavascriptInterface]
        public void setItem(string key, string value)
        {
            var extra = Extra;

            if (extra == null)
                return;

            lock (extra)
            {
                extra[key] = value;
            }
        }

        [Export("removeItem")]
        [JavascriptInterface]
        public bool removeItem(string key)
        {
            var extra = Extra;

            if (extra == null)
                return false;

            lock (extra)
            {
                return extra.Remove(key);
            }
        }

        [Export("getLoading")]
        [JavascriptInterface]
        public bool getLoading() => cookieWebViewRenderer != null && cookieWebViewRenderer.LoginStartLoading;

        [Export("setLoading")]
        [JavascriptInterface]
        public void setLoading(bool loading)
        {
            // LoginStartLoading is set on the main thread; the bridge thread only queues the
            // change.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (cookieWebViewRenderer != null)
                {
                    cookieWebViewRenderer.LoginStartLoading = loading;
                }
            });
        }

        [Export("getItemAsync")]
        [JavascriptInterface]
        public void getItemAsync(string handle, string key)
        {
            // Each async method always answers the page once through the handle, passing either
            // the result or the exception message with the error flag set.
            try
            {
                var data = getItem(key);
                invokeRecvMessageAsyncWithResult(handle, false, data);
            }
            catch (System.Exception ex)
            {
                invokeRecvMessageAsyncWithResult(handle, true, ex.Message);
            }
        }

        [Export("setItemAsync")]
        [JavascriptInterface]
        public void setItemAsync(string handle, string key, string val)
        {
            try
            {
                setItem(key, val);
                invokeRecvMessageAsyncWithResult(handle, false, null);
            }
            catch (System.Exception ex)
            {
                invokeRecvMessageAsyncWithResult(handle, true, ex.Message);
            }
        }

        [Export("removeItemAsync")]
        [JavascriptInterface]
        public void removeItemAsync(string handle, string key)
        {
            try
            {
                var data = removeItem(key);
                invokeRecvMessageAsyncWithResult(handle, false, data);
            }
            catch (System.Exception ex)
            {
                invokeRecvMessageAsyncWithResult(handle, true, ex.Message);
            }
        }

        [Export("getLoadingAsync")]
        [JavascriptInterface]
        public void getLoadingAsync(string handle)
        {
            try
            {
                var data = getLoading();
                invokeRecvMessageAsyncWithResult(handle, false, data);
            }
            catch (System.Exception ex)
            {
                invokeRecvMessageAsyncWithResult(handle, true, ex.Message);
            }
        }

        [Export("setLoadingAsync")]
        [JavascriptInterface]
        public void setLoadingAsync(string handle, bool loading)
        {
            try
            {
                setLoading(loading);
                invokeRecvMessageAsyncWithResult(handle, false, null);
            }
            catch (System.Exception ex)
            {
                invokeRecvMessageAsyncWithResult(handle, true, ex.Message);
            }
        }

        /// <summary>
        /// Does nothing once the renderer or its native WebView is gone, so the page gets no answer
        /// for that handle.
        /// </summary>
        void invokeRecvMessageAsyncWithResult(string handle, bool error, object data)
        {
            if (cookieWebViewRenderer == null || cookieWebViewRenderer.Control == null)
            {
                return;
            }

            var nativeWebView = cookieWebViewRenderer.Control;
            // ExecuteScript must run on the WebView's thread, so the call is posted to it.
            nativeWebView.Post(() =>
            {
                // Each argument is JSON-serialised, so strings are quoted and escaped and null
                // becomes a JSON null inside the generated script.
                var stringifiedHandle = JsonConvert.SerializeObject(handle?.ToString());
                var stringifiedError = JsonConvert.SerializeObject(error);
                var stringifiedData = JsonConvert.SerializeObject(data);
                var str = $"window.mmtpoci._recvMessageAsync({stringifiedHandle}, {stringifiedError}, {stringifiedData});";
                nativeWebView.ExecuteScript(str);
            });
        }
    }

    /// <summary>
    /// Object exposed to the page's JavaScript that receives collected form fields as a JSON array.
    /// </summary>
    internal class ZendaNexJSForm : Java.Lang.Object
    {
        readonly CookieWebViewRenderer cookieWebViewRenderer;

        public ZendaNexJSForm(CookieWebViewRenderer cookieWebViewRenderer)
        {
            this.cookieWebViewRenderer = cookieWebViewRenderer;
        }

        public ZendaNexJSForm(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        [Export("collect")]
        [JavascriptInterface]
        public void collect(string data)
        {
            if (data == null)
                return;

            try
            {
                // Malformed JSON is dropped silently by the empty catch below, so no event is
                // raised.
                FormFieldEventArgs args = new FormFieldEventArgs
                {
                    Fields = JsonConvert.DeserializeObject<List<WebViewFormFieldData>>(data)
                };
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (cookieWebViewRenderer != null)
                    {
                        cookieWebViewRenderer.CookieWebView?.RaiseFormFieldValueFound(args);
                        // Reporting fields also sets the loading flag, so that getLoading returns
                        // true from then on.
                        cookieWebViewRenderer.LoginStartLoading = true;
                    }
                });
            }
            catch { }
        }
    }
}
