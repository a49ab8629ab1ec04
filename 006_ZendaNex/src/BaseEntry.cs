/*
 * Gives a Xamarin.Forms Entry the D-pad navigation state shared with the other base controls: an
 * ID, four NextFocus links, and AllowDpadFocus and IsDpadFocused flags held in bindable
 * properties. The class is abstract, so only subclasses can be placed on a page.
 * RaiseDpadFocusChanged forwards focus changes to subscribers, and RequestFocus, on Android TV
 * only, focuses the entry with Focus(), either at once or after a delay queued on the main thread.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;

namespace ZendaNex
{
    [DesignTimeVisible(true)]
    public abstract class BaseEntry : Entry, IBaseNavigation
    {
        public event EventHandler<bool> DpadFocusChanged;
        /// <summary>
        /// Leaves IsDpadFocused untouched; callers that track focus in that property must set it
        /// separately.
        /// </summary>
        public void RaiseDpadFocusChanged(bool hasFocus)
        {
            DpadFocusChanged?.Invoke(this, hasFocus);
        }

        /// <summary>
        /// ID and the four links share a default of -1; this class only stores them and never
        /// consults them.
        /// </summary>
        public static readonly BindableProperty IDProperty = BindableProperty.Create(
            propertyName: nameof(ID),
            returnType: typeof(int),
            declaringType: typeof(BaseEntry),
            defaultValue: -1);

        public static readonly BindableProperty NextFocusDownProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusDown),
            returnType: typeof(int),
            declaringType: typeof(BaseEntry),
            defaultValue: -1);

        public static readonly BindableProperty NextFocusUpProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusUp),
            returnType: typeof(int),
            declaringType: typeof(BaseEntry),
            defaultValue: -1);

        public static readonly BindableProperty NextFocusRightProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusRight),
            returnType: typeof(int),
            declaringType: typeof(BaseEntry),
            defaultValue: -1);

        public static readonly BindableProperty NextFocusLeftProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusLeft),
            returnType: typeof(int),
            declaringType: typeof(BaseEntry),
            defaultValue: -1);

        /// <summary>
        /// Defaults to false and is not checked before RequestFocus focuses the entry.
        /// </summary>
        public static readonly BindableProperty AllowDpadFocusProperty = BindableProperty.Create(
            propertyName: nameof(AllowDpadFocus),
            returnType: typeof(bool),
            declaringType: typeof(BaseEntry),
            defaultValue: false);

        public static readonly BindableProperty IsDpadFocusedProperty = BindableProperty.Create(
                                        propertyName: nameof(IsDpadFocused),
                                        returnType: typeof(bool),
                                        declaringType: typeof(BaseEntry),
                                        defaultValue: false);

        public bool IsDpadFocused
        {
            get { return (bool)GetValue(BaseEntry.IsDpadFocusedProperty); }
            set { SetValue(BaseEntry.IsDpadFocusedProperty, value); }
        }

        public bool AllowDpadFocus
        {
            get { return (bool)GetValue(BaseEntry.AllowDpadFocusProperty); }
            set { SetValue(BaseEntry.AllowDpadFocusProperty, value); }
        }

        public int NextFocusDown
        {
            get { return (int)GetValue(BaseEntry.NextFocusDownProperty); }
            set { SetValue(BaseEntry.NextFocusDownProperty, value); }
        }


        public int NextFocusUp
        {
            get { return (int)GetValue(BaseEntry.NextFocusUpProperty); }
            set { SetValue(BaseEntry.NextFocusUpProperty, value); }
        }

        public int NextFocusRight
        {
            get { return (int)GetValue(BaseEntry.NextFocusRightProperty); }
            set { SetValue(BaseEntry.NextFocusRightProperty, value); }
        }

        public int NextFocusLeft
        {
            get { return (int)GetValue(BaseEntry.NextFocusLeftProperty); }
            set { SetValue(BaseEntry.NextFocusLeftProperty, value); }
        }



        public int ID
        {
            get { return (int)GetValue(BaseEntry.IDProperty); }
            set { SetValue(BaseEntry.IDProperty, value); }
        }


        /// <summary>
        /// Initialized per instance from Host.Services; GetRequiredService throws if IDeviceInfo is
        /// missing, which makes constructing any subclass fail.
        /// </summary>
        readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        /// <summary>
        /// Off Android TV the call is a no-op. On Android TV a positive timeout such as the default
        /// 1000 delays Focus() by that many milliseconds; 0 or less focuses immediately.
        /// </summary>
        public void RequestFocus(int timeout = 1000)
        {
            if (deviceInfoService.IsAndroidTV)
            {
                if (timeout > 0)
                {
                    // Posting to the main thread lets RequestFocus return before the delay ends;
                    // repeated calls each schedule their own Focus().
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // ConfigureAwait(true) brings execution back to the captured main-thread
                        // context before Focus() runs.
                        await Task.Delay(timeout).ConfigureAwait(true);

                        Focus();

                    });
                }
                else
                {
                    // Called directly on the caller's thread, with no dispatch to the main thread.
                    Focus();
                }
            }
        }
    }
}
