using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A switch that takes part in D-pad navigation (IDs of its neighbours, focus requests).
    /// </summary>
    [DesignTimeVisible(true)]
    public class BaseSwitch : Switch, IBaseNavigation
    {
        public event EventHandler<bool> DpadFocusChanged;

        public void RaiseDpadFocusChanged(bool hasFocus)
        {
            DpadFocusChanged?.Invoke(this, hasFocus);
        }

        public static readonly BindableProperty IDProperty = BindableProperty.Create(nameof(ID), typeof(int), typeof(BaseSwitch), -1);
        public static readonly BindableProperty NextFocusDownProperty = BindableProperty.Create(nameof(NextFocusDown), typeof(int), typeof(BaseSwitch), -1);
        public static readonly BindableProperty NextFocusUpProperty = BindableProperty.Create(nameof(NextFocusUp), typeof(int), typeof(BaseSwitch), -1);
        public static readonly BindableProperty NextFocusRightProperty = BindableProperty.Create(nameof(NextFocusRight), typeof(int), typeof(BaseSwitch), -1);
        public static readonly BindableProperty NextFocusLeftProperty = BindableProperty.Create(nameof(NextFocusLeft), typeof(int), typeof(BaseSwitch), -1);
        public static readonly BindableProperty AllowDpadFocusProperty = BindableProperty.Create(nameof(AllowDpadFocus), typeof(bool), typeof(BaseSwitch), false);
        public static readonly BindableProperty IsDpadFocusedProperty = BindableProperty.Create(nameof(IsDpadFocused), typeof(bool), typeof(BaseSwitch), false);

        public int ID
        {
            get { return (int)GetValue(IDProperty); }
            set { SetValue(IDProperty, value); }
        }

        public int NextFocusDown
        {
            get { return (int)GetValue(NextFocusDownProperty); }
            set { SetValue(NextFocusDownProperty, value); }
        }

        public int NextFocusUp
        {
            get { return (int)GetValue(NextFocusUpProperty); }
            set { SetValue(NextFocusUpProperty, value); }
        }

        public int NextFocusRight
        {
            get { return (int)GetValue(NextFocusRightProperty); }
            set { SetValue(NextFocusRightProperty, value); }
        }

        public int NextFocusLeft
        {
            get { return (int)GetValue(NextFocusLeftProperty); }
            set { SetValue(NextFocusLeftProperty, value); }
        }

        public bool AllowDpadFocus
        {
            get { return (bool)GetValue(AllowDpadFocusProperty); }
            set { SetValue(AllowDpadFocusProperty, value); }
        }

        public bool IsDpadFocused
        {
            get { return (bool)GetValue(IsDpadFocusedProperty); }
            set { SetValue(IsDpadFocusedProperty, value); }
        }

        readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        /// <summary>
        /// The switch does not focus itself; a subscriber (its renderer) does.
        /// </summary>
        public event EventHandler FocusRequested;

        /// <summary>
        /// Android TV only; with a positive timeout the request is raised on the main thread after
        /// that many milliseconds.
        /// </summary>
        public void RequestFocus(int timeout = 1000)
        {
            if (deviceInfoService.IsAndroidTV)
            {
                if (timeout > 0)
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Task.Delay(timeout).ConfigureAwait(true);
                        FocusRequested?.Invoke(this, EventArgs.Empty);
                    });
                }
                else
                {
                    FocusRequested?.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }
}
