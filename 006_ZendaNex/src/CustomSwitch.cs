using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A switch drawn on a flat rounded background (CornerRadius in dp) in OnTintColor when on,
    /// with its thumb in ThumbColorEnabled or ThumbColorDisabled.
    /// </summary>
    [DesignTimeVisible(true)]
    public class CustomSwitch : BaseSwitch
    {
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(float), typeof(CustomSwitch), 0f);
        public static readonly BindableProperty OnTintColorProperty = BindableProperty.Create(nameof(OnTintColor), typeof(Color), typeof(CustomSwitch), Color.Default);
        public static readonly BindableProperty ThumbColorEnabledProperty = BindableProperty.Create(nameof(ThumbColorEnabled), typeof(Color), typeof(CustomSwitch), Color.White);
        public static readonly BindableProperty ThumbColorDisabledProperty = BindableProperty.Create(nameof(ThumbColorDisabled), typeof(Color), typeof(CustomSwitch), Color.Gray);

        public float CornerRadius
        {
            get { return (float)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        public Color OnTintColor
        {
            get { return (Color)GetValue(OnTintColorProperty); }
            set { SetValue(OnTintColorProperty, value); }
        }

        public Color ThumbColorEnabled
        {
            get { return (Color)GetValue(ThumbColorEnabledProperty); }
            set { SetValue(ThumbColorEnabledProperty, value); }
        }

        public Color ThumbColorDisabled
        {
            get { return (Color)GetValue(ThumbColorDisabledProperty); }
            set { SetValue(ThumbColorDisabledProperty, value); }
        }
    }
}
