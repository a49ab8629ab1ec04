/*
 * Equips a Xamarin.Forms button with state for remote-control (D-pad) focus navigation: an integer
 * ID, four integer NextFocus links, AllowDpadFocus and IsDpadFocused flags, a Tag and a
 * SupportDpadRightAsDpadCenter flag. Each value is kept in a bindable property so XAML and
 * bindings can set it. RaiseDpadFocusChanged lets a caller announce focus changes to subscribers.
 * RequestFocus does nothing off Android TV; there it raises FocusRequested, at once or after a
 * delay on the main thread, rather than focusing the button itself.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;

namespace ZendaNex
{
    [DesignTimeVisible(true)]
    public class BaseButton : Button, IBaseNavigation
    {
        public event EventHandler<bool> DpadFocusChanged;
        /// <summary>
        /// Only forwards hasFocus to DpadFocusChanged subscribers; it never writes IsDpadFocused,
        /// so the two stay independent unless a caller sets both.
        /// </summary>
        public void RaiseDpadFocusChanged(bool hasFocus)
        {
            DpadFocusChanged?.Invoke(this, hasFocus);
        }

        /// <summary>
        /// ID and the four NextFocus links default to -1; nothing in this class reads them, they
        /// are stored and exposed only.
        /// </summary>
        public static readonly BindableProperty IDProperty = BindableProperty.Create(
            propertyName: nameof(ID),
            returnType: typeof(int),
            declaringType: typeof(BaseButton),
            defaultValue:-1);

        public static readonly BindableProperty NextFocusDownProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusDown),
            returnType: typeof(int),
            declaringType: typeof(BaseButton),
            defaultValue: -1);

        public static readonly BindableProperty NextFocusUpProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusUp),
            returnType: typeof(int),
            declaringType: typeof(BaseButton),
            defaultValue: -1);

        public static readonly BindableProperty NextFocusRightProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusRight),
            returnType: typeof(int),
            declaringType: typeof(BaseButton),
            defaultValue: -1);

        public static readonly BindableProperty NextFocusLeftProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusLeft),
            returnType: typeof(int),
            declaringType: typeof(BaseButton),
            defaultValue: -1);

        /// <summary>
        /// Off by default; the class stores this flag but checks it nowhere, not even in
        /// RequestFocus.
        /// </summary>
        public static readonly BindableProperty AllowDpadFocusProperty = BindableProperty.Create(
            propertyName: nameof(AllowDpadFocus),
            returnType: typeof(bool),
            declaringType: typeof(BaseButton),
            defaultValue: false);

        /// <summary>
        /// Defaults to 0, unlike the -1 used by ID and the links.
        /// </summary>
        public static readonly BindableProperty TagProperty = BindableProperty.Create(
                                        propertyName: nameof(Tag),
                                        returnType: typeof(int),
                                        declaringType: typeof(BaseButton),
                                        defaultValue: 0);


        public static readonly BindableProperty IsDpadFocusedProperty = BindableProperty.Create(
                                        propertyName: nameof(IsDpadFocused),
                                        returnType: typeof(bool),
                                        declaringType: typeof(BaseButton),
                                        defaultValue: false);

        public static readonly BindableProperty SupportDpadRightAsDpadCenterProperty = BindableProperty.Create(
            propertyName: nameof(SupportDpadRightAsDpadCenter),
            returnType:typeof(bool),
            declaringType: typeof(BaseButton),
            defaultValue: false);


        public bool IsDpadFocused
        {
            get { return (bool)GetValue(BaseButton.IsDpadFocusedProperty); }
            set { SetValue(BaseButton.IsDpadFocusedProperty, value); }
        }
        public int NextFocusDown
        {
            get { return (int)GetValue(BaseButton.NextFocusDownProperty); }
            set { SetValue(BaseButton.NextFocusDownProperty, value); }
        }


        public int NextFocusUp
        {
            get { return (int)GetValue(BaseButton.NextFocusUpProperty); }
            set { SetValue(BaseButton.NextFocusUpProperty, value); }
        }

        public int NextFocusRight
        {
            get { return (int)GetValue(BaseButton.NextFocusRightProperty); }
            set { SetValue(BaseButton.NextFocusRightProperty, value); }
        }

        public int NextFocusLeft
        {
            get { return (int)GetValue(BaseButton.NextFocusLeftProperty); }
            set { SetValue(BaseButton.NextFocusLeftProperty, value); }
        }

        public int ID
        {
            get { return (int)GetValue(BaseButton.IDProperty); }
            set { SetValue(BaseButton.IDProperty, value); }
        }

        public bool AllowDpadFocus
        {
            get { return (bool)GetValue(BaseButton.AllowDpadFocusProperty); }
            set { SetValue(BaseButton.AllowDpadFocusProperty, value); }
        }

        public int Tag
        {
            get { return (int)GetValue(BaseButton.TagProperty); }
            set { SetValue(BaseButton.TagProperty, value); }
        }

        public bool SupportDpadRightAsDpadCenter
        {
            get { return (bool)GetValue(BaseButton.SupportDpadRightAsDpadCenterProperty); }
            set { SetValue(BaseButton.SupportDpadRightAsDpadCenterProperty, value); }
        }

        /// <summary>
        /// Resolved when each button is constructed; GetRequiredService throws if no IDeviceInfo is
        /// registered, so the container must be ready before any BaseButton is created, XAML-built
        /// ones included.
        /// </summary>
        readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        /// <summary>
        /// RequestFocus raises this instead of calling Focus(), so a subscriber has to move focus
        /// itself.
        /// </summary>
        public event EventHandler FocusRequested;


        /// <summary>
        /// With the default timeout of 1000 the event fires about one second after the call;
        /// passing 0 or a negative value fires it immediately.
        /// </summary>
        public void RequestFocus(int timeout = 1000)
        {
            if (deviceInfoService.IsAndroidTV)
            {
                if (timeout > 0)
                {
                    // Queued on the main thread, so the call returns at once; each call queues its
                    // own delayed raise.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // ConfigureAwait(true) resumes on the captured context, keeping the raise
                        // on the main thread after the wait.
                        await Task.Delay(timeout).ConfigureAwait(true);

                        FocusRequested?.Invoke(this, EventArgs.Empty);

                    });
                }
                else
                {
                    // Raised synchronously on whatever thread called RequestFocus.
                    FocusRequested?.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }
}
