/*
 * Adds to a Xamarin.Forms Editor the same D-pad navigation state as the other base controls: an
 * ID, four NextFocus links, and AllowDpadFocus and IsDpadFocused flags, all in bindable
 * properties. RaiseDpadFocusChanged passes focus changes on to subscribers. On Android TV,
 * RequestFocus focuses the editor directly through Focus(), immediately or after a delay on the
 * main thread; elsewhere it does nothing.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;

namespace ZendaNex
{
    [DesignTimeVisible(true)]
    public class BaseEditor : Editor, IBaseNavigation
    {
        public event EventHandler<bool> DpadFocusChanged;
        /// <summary>
        /// Does not update IsDpadFocused; subscribers receive hasFocus and the property keeps its
        /// own value.
        /// </summary>
        public void RaiseDpadFocusChanged(bool hasFocus)
        {
            DpadFocusChanged?.Invoke(this, hasFocus);
        }

        /// <summary>
        /// ID and every NextFocus link start at -1 and are only stored here, never read by this
        /// class.
        /// </summary>
        public static readonly BindableProperty IDProperty = BindableProperty.Create(
                                propertyName: nameof(ID),
                                returnType: typeof(int),
                                declaringType: typeof(BaseEditor),
                                defaultValue: -1);

        public static readonly BindableProperty NextFocusDownProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusDown),
            returnType: typeof(int),
            declaringType: typeof(BaseEditor),
            defaultValue: -1);

        public static readonly BindableProperty NextFocusUpProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusUp),
            returnType: typeof(int),
            declaringType: typeof(BaseEditor),
            defaultValue: -1);

        public static readonly BindableProperty NextFocusRightProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusRight),
            returnType: typeof(int),
            declaringType: typeof(BaseEditor),
            defaultValue: -1);

        public static readonly BindableProperty NextFocusLeftProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusLeft),
            returnType: typeof(int),
            declaringType: typeof(BaseEditor),
            defaultValue: -1);

        /// <summary>
        /// False unless set; RequestFocus ignores it and focuses the editor regardless.
        /// </summary>
        public static readonly BindableProperty AllowDpadFocusProperty = BindableProperty.Create(
            propertyName: nameof(AllowDpadFocus),
            returnType: typeof(bool),
            declaringType: typeof(BaseEditor),
            defaultValue: false);

        public static readonly BindableProperty IsDpadFocusedProperty = BindableProperty.Create(
                                        propertyName: nameof(IsDpadFocused),
                                        returnType: typeof(bool),
                                        declaringType: typeof(BaseEditor),
                                        defaultValue: false);

        public bool IsDpadFocused
        {
            get { return (bool)GetValue(BaseEditor.IsDpadFocusedProperty); }
            set { SetValue(BaseEditor.IsDpadFocusedProperty, value); }
        }

        public bool AllowDpadFocus
        {
            get { return (bool)GetValue(BaseEditor.AllowDpadFocusProperty); }
            set { SetValue(BaseEditor.AllowDpadFocusProperty, value); }
        }

        public int NextFocusDown
        {
            get { return (int)GetValue(BaseEditor.NextFocusDownProperty); }
            set { SetValue(BaseEditor.NextFocusDownProperty, value); }
        }


        public int NextFocusUp
        {
            get { return (int)GetValue(BaseEditor.NextFocusUpProperty); }
            set { SetValue(BaseEditor.NextFocusUpProperty, value); }
        }

        public int NextFocusRight
        {
            get { return (int)GetValue(BaseEditor.NextFocusRightProperty); }
            set { SetValue(BaseEditor.NextFocusRightProperty, value); }
        }

        public int NextFocusLeft
        {
            get { return (int)GetValue(BaseEditor.NextFocusLeftProperty); }
            set { SetValue(BaseEditor.NextFocusLeftProperty, value); }
        }



        public int ID
        {
            get { return (int)GetValue(BaseEditor.IDProperty); }
            set { SetValue(BaseEditor.IDProperty, value); }
        }



        /// <summary>
        /// Fetched from Host.Services at construction; GetRequiredService throws when IDeviceInfo
        /// is not registered, so creating an editor before registration fails.
        /// </summary>
        readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        /// <summary>
        /// For example, RequestFocus() focuses about one second later, RequestFocus(0) focuses at
        /// once, and on a device that is not Android TV neither call has any effect.
        /// </summary>
        public void RequestFocus(int timeout = 1000)
        {
            if (deviceInfoService.IsAndroidTV)
            {
                if (timeout > 0)
                {
                    // The delayed branch posts to the main thread and returns without waiting, so
                    // the caller is never blocked by the delay.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // Resuming on the captured context keeps the Focus() call below on the
                        // main thread.
                        await Task.Delay(timeout).ConfigureAwait(true);

                        Focus();

                    });
                }
                else
                {
                    // Runs synchronously on the calling thread; only the delayed branch is routed
                    // through the main thread.
                    Focus();
                }
            }
        }
    }
}
