/*
 * Declares the platform queries and actions the shared UI relies on. These cover device kind,
 * screen size, scale and orientation with locking, free space, opening URLs in a web UI control or
 * externally, cookie web views, locales, background state and autofill commit.
 * RaiseOrientationChanged lets platform code fire OrientationChanged with the new orientation.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZendaNex
{
    public interface IDeviceInfo
    {
        bool IsAndroidTV { get; }
        bool IsChromeOSDevice { get; }
        bool IsMacCatalyst { get; }

        bool HasRemovableStorageSupport { get; }

        Size GetFullScreenSize();
        Size GetScreenSize();
        double GetScreenScale();

        Model.DeviceOrientation GetScreenOrientation();

        event EventHandler<Model.DeviceOrientation> OrientationChanged;
        void RaiseOrientationChanged(Model.DeviceOrientation orientation);

        void LockOrientation(Model.DeviceOrientation orientation);
        void UnlockOrientation();

        bool IsLandscapeSupported { get; }

        string GetFreeSpaceInfo(List<string> paths);

        /// <summary>
        /// The nullable bool this returns has the same type as the argument CloseWebUIControl
        /// takes.
        /// </summary>
        Task<bool?> OpenUrlInWebUIControlAsync(string url);
        void CloseWebUIControl(bool? result);
        Task OpenUrlAsync(string url);

        void SetDefaultUserAgent(string userAgent);
        CookieWebView CreateCookieWebView();

        List<string> GetLocales();
        string GetLangDisplayName(string lang);

        bool IsInBackground { get; }

        void CommitAutofill();
    }
}
