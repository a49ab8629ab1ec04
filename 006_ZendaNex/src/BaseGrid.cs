using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;

namespace ZendaNex
{
    [DesignTimeVisible(true)]
    public class BaseGrid : Grid, IBaseNavigation
    {
        public event EventHandler<bool> DpadFocusChanged;
        /// <summary>
        /// IsDpadFocused is not updated here; the caller keeps both in step.
        /// </summary>
        public void RaiseDpadFocusChanged(bool hasFocus)
        {
            DpadFocusChanged?.Invoke(this, hasFocus);
        }
        public static readonly BindableProperty IDProperty = BindableProperty.Create(
                            propertyName: nameof(ID),
                            returnType: typeof(int),
                            declaringType: typeof(BaseGrid),
                            defaultValue: -1);

        public static readonly BindableProperty NextFocusDownProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusDown),
            returnType: typeof(int),
            declaringType: typeof(BaseGrid),
            defaultValue: -1);

        public static readonly BindableProperty NextFocusUpProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusUp),
            returnType: typeof(int),
            declaringType: typeof(BaseGrid),
            defaultValue: -1);

        public static readonly BindableProperty NextFocusRightProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusRight),
            returnType: typeof(int),
            declaringType: typeof(BaseGrid),
            defaultValue: -1);

        public static readonly BindableProperty NextFocusLeftProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusLeft),
            returnType: typeof(int),
            declaringType: typeof(BaseGrid),
            defaultValue: -1);

        public static readonly BindableProperty AllowDpadFocusProperty = BindableProperty.Create(
            propertyName: nameof(AllowDpadFocus),
            returnType: typeof(bool),
            declaringType: typeof(BaseGrid),
            defaultValue: false);

        public static readonly BindableProperty IsDpadFocusedProperty = BindableProperty.Create(
                                        propertyName: nameof(IsDpadFocused),
                                        returnType: typeof(bool),
                                        declaringType: typeof(BaseGrid),
                                        defaultValue: false);


        public bool IsDpadFocused
        {
            get { return (bool)GetValue(BaseGrid.IsDpadFocusedProperty); }
            set { SetValue(BaseGrid.IsDpadFocusedProperty, value); }
        }

        public bool AllowDpadFocus
        {
            get { return (bool)GetValue(BaseGrid.AllowDpadFocusProperty); }
            set { SetValue(BaseGrid.AllowDpadFocusProperty, value); }
        }

        public int NextFocusDown
        {
            get { return (int)GetValue(BaseGrid.NextFocusDownProperty); }
            set { SetValue(BaseGrid.NextFocusDownProperty, value); }
        }


        public int NextFocusUp
        {
            get { return (int)GetValue(BaseGrid.NextFocusUpProperty); }
            set { SetValue(BaseGrid.NextFocusUpProperty, value); }
        }

        public int NextFocusRight
        {
            get { return (int)GetValue(BaseGrid.NextFocusRightProperty); }
            set { SetValue(BaseGrid.NextFocusRightProperty, value); }
        }

        public int NextFocusLeft
        {
            get { return (int)GetValue(BaseGrid.NextFocusLeftProperty); }
            set { SetValue(BaseGrid.NextFocusLeftProperty, value); }
        }



        public int ID
        {
            get { return (int)GetValue(BaseGrid.IDProperty); }
            set { SetValue(BaseGrid.IDProperty, value); }
        }


        /// <summary>
        /// Resolved while the grid is being constructed, so IDeviceInfo must be registered in
        /// Host.Services first. GetRequiredService throws when it is missing.
        /// </summary>
        readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        /// <summary>
        /// Named FocusRequest here, not FocusRequested as on BaseButton, so a handler meant for
        /// both must subscribe to each name. The grid does not focus itself; subscribers do.
        /// </summary>
        public event EventHandler FocusRequest;

        /// <summary>
        /// Android TV only. A delayed request returns at once and is never cancelled, so repeated
        /// calls each raise FocusRequest.
        /// </summary>
        public void RequestFocus(int timeout = 1000)
        {
            if (deviceInfoService.IsAndroidTV)
            {
                // Zero or negative raises immediately on the caller's thread. Task.Delay hangs at
                // -1 and throws below it.
                if (timeout > 0)
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // Resumes on the main-thread context, so subscribers run on the UI thread
                        // once the wait ends.
                        await Task.Delay(timeout).ConfigureAwait(true);

                        FocusRequest?.Invoke(this, EventArgs.Empty);

                    });
                }
                else
                {

                    FocusRequest?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public static readonly BindableProperty CancelsTouchesInViewProperty = BindableProperty.Create(
            propertyName: nameof(CancelsTouchesInView),
            returnType: typeof(bool),
            declaringType: typeof(BaseGrid),
            defaultValue: true);

        public bool CancelsTouchesInView
        {
            get { return (bool)GetValue(CancelsTouchesInViewProperty); }
            set { SetValue(CancelsTouchesInViewProperty, value); }
        }
    }
}
