/*
 * Runs a JavaScript string in an Android WebView, choosing the call by the device's API level.
 */
using Android.Webkit;

namespace ZendaNex.Droid.Renderers
{
    static class AndroidWebViewExtensions
    {
        public static void ExecuteScript(this WebView control, string js)
        {
            // A null control does nothing. Any exception from either call is caught and dropped,
            // so the caller gets no error.
            try
            {
                // EvaluateJavascript introduced in API 19.
                if (global::Android.OS.Build.VERSION.SdkInt >= global::Android.OS.BuildVersionCodes.Kitkat)
                    control?.EvaluateJavascript(js, null);
                else
                    control?.LoadUrl($"javascript:{js}");
            }
            catch { }
        }
    }
}
