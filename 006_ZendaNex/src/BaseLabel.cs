using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;

namespace ZendaNex
{
    [DesignTimeVisible(true)]
    public class BaseLabel : Label, IBaseNavigation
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
                            declaringType: typeof(BaseLabel),
                            defaultValue: -1);

        public static readonly BindableProperty NextFocusDownProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusDown),
            returnType: typeof(int),
            declaringType: typeof(BaseLabel),
            defaultValue: -1);

        public static readonly BindableProperty NextFocusUpProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusUp),
            returnType: typeof(int),
            declaringType: typeof(BaseLabel),
            defaultValue: -1);

        public static readonly BindableProperty NextFocusRightProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusRight),
            returnType: typeof(int),
            declaringType: typeof(BaseLabel),
            defaultValue: -1);

        public static readonly BindableProperty NextFocusLeftProperty = BindableProperty.Create(
            propertyName: nameof(NextFocusLeft),
            returnType: typeof(int),
            declaringType: typeof(BaseLabel),
            defaultValue: -1);

        public static readonly BindableProperty AllowDpadFocusProperty = BindableProperty.Create(
            propertyName: nameof(AllowDpadFocus),
            returnType: typeof(bool),
            declaringType: typeof(BaseLabel),
            defaultValue: false);

        public static readonly BindableProperty IsDpadFocusedProperty = BindableProperty.Create(
                                        propertyName: nameof(IsDpadFocused),
                                        returnType: typeof(bool),
                                        declaringType: typeof(BaseLabel),
                                        defaultValue: false);


        public bool IsDpadFocused
        {
            get { return (bool)GetValue(BaseLabel.IsDpadFocusedProperty); }
            set { SetValue(BaseLabel.IsDpadFocusedProperty, value); }
        }

        public bool AllowDpadFocus
        {
            get { return (bool)GetValue(BaseLabel.AllowDpadFocusProperty); }
            set { SetValue(BaseLabel.AllowDpadFocusProperty, value); }
        }

        public int NextFocusDown
        {
            get { return (int)GetValue(BaseLabel.NextFocusDownProperty); }
            set { SetValue(BaseLabel.NextFocusDownProperty, value); }
        }


        public int NextFocusUp
        {
            get { return (int)GetValue(BaseLabel.NextFocusUpProperty); }
            set { SetValue(BaseLabel.NextFocusUpProperty, value); }
        }

        public int NextFocusRight
        {
            get { return (int)GetValue(BaseLabel.NextFocusRightProperty); }
            set { SetValue(BaseLabel.NextFocusRightProperty, value); }
        }

        public int NextFocusLeft
        {
            get { return (int)GetValue(BaseLabel.NextFocusLeftProperty); }
            set { SetValue(BaseLabel.NextFocusLeftProperty, value); }
        }



        public int ID
        {
            get { return (int)GetValue(BaseLabel.IDProperty); }
            set { SetValue(BaseLabel.IDProperty, value); }
        }


        /// <summary>
        /// Resolved while the label is being constructed, so IDeviceInfo must be registered in
        /// Host.Services first. GetRequiredService throws when it is missing.
        /// </summary>
        readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        /// <summary>
        /// Named FocusRequest here, not FocusRequested as on BaseButton, so a handler meant for
        /// both must subscribe to each name. The label does not focus itself; subscribers do.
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

        public static readonly BindableProperty ParagraphStyleAlignmentProperty = BindableProperty.Create(
            propertyName: nameof(ParagraphStyleAlignment),
            returnType: typeof(CustomTextAlignment),
            declaringType: typeof(BaseLabel),
            defaultValue: CustomTextAlignment.Natural);

        public CustomTextAlignment ParagraphStyleAlignment
        {
            get { return (CustomTextAlignment)GetValue(ParagraphStyleAlignmentProperty); }
            set { SetValue(ParagraphStyleAlignmentProperty, value); }
        }

        public static readonly BindableProperty LineSpacingProperty = BindableProperty.Create(
            propertyName: nameof(LineSpacing),
            returnType: typeof(double),
            declaringType: typeof(BaseLabel),
            defaultValue: 0.0);

        public double LineSpacing
        {
            get { return (double)GetValue(LineSpacingProperty); }
            set { SetValue(LineSpacingProperty, value); }
        }
    }
}
