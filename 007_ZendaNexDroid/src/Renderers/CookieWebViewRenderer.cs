using System;
using System.Collections.Generic;
using Android.Webkit;
using Android.Views;
using Java.Interop;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Runtime;
using Newtonsoft.Json;
using static ZendaNex.Common.Services.MessageService;

namespace ZendaNex.Droid.Renderers
{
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
