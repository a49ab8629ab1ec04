using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;

namespace ZendaNex
{
    [DesignTimeVisible(true)]
    public class BaseListView : ListView, IBaseNavigation
    {
        public BaseListView()
        {
        }

        public BaseListView(ListViewCachingStrategy cachingStrategy)
            : base(cachingStrategy)
        {
        }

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
                            declaringType: typeof(BaseListView),
                            defaultValue: -1);

        public static readonly BindableProperty NextFocusDownProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusDown),
            returnType: typeof(int),
            declaringType: typeof(BaseListView),
            defaultValue: -1);

        public static readonly BindableProperty NextFocusUpProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusUp),
            returnType: typeof(int),
            declaringType: typeof(BaseListView),
            defaultValue: -1);

        public static readonly BindableProperty NextFocusRightProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusRight),
            returnType: typeof(int),
            declaringType: typeof(BaseListView),
            defaultValue: -1);

        public static readonly BindableProperty NextFocusLeftProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusLeft),
            returnType: typeof(int),
            declaringType: typeof(BaseListView),
            defaultValue: -1);

        public static readonly BindableProperty AllowDpadFocusProperty = BindableProperty.Create(
            propertyName: nameof(AllowDpadFocus),
            returnType: typeof(bool),
            declaringType: typeof(BaseListView),
            defaultValue: false);

        public static readonly BindableProperty IsDpadFocusedProperty = BindableProperty.Create(
                                        propertyName: nameof(IsDpadFocused),
                                        returnType: typeof(bool),
                                        declaringType: typeof(BaseListView),
                                        defaultValue: false);


        public bool IsDpadFocused
        {
            get { return (bool)GetValue(BaseListView.IsDpadFocusedProperty); }
            set { SetValue(BaseListView.IsDpadFocusedProperty, value); }
        }

        public bool AllowDpadFocus
        {
            get { return (bool)GetValue(BaseListView.AllowDpadFocusProperty); }
            set { SetValue(BaseListView.AllowDpadFocusProperty, value); }
        }

        public int NextFocusDown
        {
            get { return (int)GetValue(BaseListView.NextFocusDownProperty); }
            set { SetValue(BaseListView.NextFocusDownProperty, value); }
        }


        public int NextFocusUp
        {
            get { return (int)GetValue(BaseListView.NextFocusUpProperty); }
            set { SetValue(BaseListView.NextFocusUpProperty, value); }
        }

        public int NextFocusRight
        {
            get { return (int)GetValue(BaseListView.NextFocusRightProperty); }
            set { SetValue(BaseListView.NextFocusRightProperty, value); }
        }

        public int NextFocusLeft
        {
            get { return (int)GetValue(BaseListView.NextFocusLeftProperty); }
            set { SetValue(BaseListView.NextFocusLeftProperty, value); }
        }



        public int ID
        {
            get { return (int)GetValue(BaseListView.IDProperty); }
            set { SetValue(BaseListView.IDProperty, value); }
        }


        /// <summary>
        /// Resolved while the list view is being constructed, so IDeviceInfo must be registered in
        /// Host.Services first. GetRequiredService throws when it is missing.
        /// </summary>
        readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        /// <summary>
        /// Named FocusRequest here, not FocusRequested as on BaseButton, so a handler meant for
        /// both must subscribe to each name. The list view does not focus itself; subscribers do.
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

        public static readonly BindableProperty BackButtonIDProperty = BindableProperty.Create(
            propertyName: nameof(BackButtonID),
            returnType: typeof(int),
            declaringType: typeof(BaseListView),
            defaultValue: -1);

        public int BackButtonID
        {
            get { return (int)GetValue(BackButtonIDProperty); }
            set { SetValue(BackButtonIDProperty, value); }
        }

        public static readonly BindableProperty ScrollbarFadingEnabledProperty = BindableProperty.Create(
            propertyName: nameof(ScrollbarFadingEnabled),
            returnType: typeof(bool),
            declaringType: typeof(BaseListView),
            defaultValue: true);

        public bool ScrollbarFadingEnabled
        {
            get { return (bool)GetValue(ScrollbarFadingEnabledProperty); }
            set { SetValue(ScrollbarFadingEnabledProperty, value); }
        }

        public static readonly BindableProperty SupportDpadRightAsDpadCenterProperty = BindableProperty.Create(
            propertyName: nameof(SupportDpadRightAsDpadCenter),
            returnType: typeof(bool),
            declaringType: typeof(BaseListView),
            defaultValue: false);

        public bool SupportDpadRightAsDpadCenter
        {
            get { return (bool)GetValue(SupportDpadRightAsDpadCenterProperty); }
            set { SetValue(SupportDpadRightAsDpadCenterProperty, value); }
        }
    }
}
