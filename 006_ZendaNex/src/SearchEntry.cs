using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// The text box of a search field. IsSelected follows the entry's focus; ClearText is raised
    /// when the text is cleared.
    /// </summary>
    [DesignTimeVisible(true)]
    public class SearchEntry : BaseEntry
    {
        public static readonly BindableProperty ClearTextButtonColorProperty = BindableProperty.Create(
            propertyName: nameof(ClearTextButtonColor),
            returnType: typeof(Color),
            declaringType: typeof(SearchEntry),
            defaultValue: Color.Transparent);

        public Color ClearTextButtonColor
        {
            get { return (Color)GetValue(ClearTextButtonColorProperty); }
            set { SetValue(ClearTextButtonColorProperty, value); }
        }

        public static readonly BindableProperty ClearButtonRightPaddingProperty = BindableProperty.Create(
            propertyName: nameof(ClearButtonRightPadding),
            returnType: typeof(int),
            declaringType: typeof(SearchEntry),
            defaultValue: 0);

        public int ClearButtonRightPadding
        {
            get { return (int)GetValue(ClearButtonRightPaddingProperty); }
            set { SetValue(ClearButtonRightPaddingProperty, value); }
        }

        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(
            propertyName: nameof(IsSelected),
            returnType: typeof(bool),
            declaringType: typeof(SearchEntry),
            defaultValue: false);

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        public static readonly BindableProperty UseLightTintColorProperty = BindableProperty.Create(
            propertyName: nameof(UseLightTintColor),
            returnType: typeof(bool),
            declaringType: typeof(SearchEntry),
            defaultValue: false);

        public bool UseLightTintColor
        {
            get { return (bool)GetValue(UseLightTintColorProperty); }
            set { SetValue(UseLightTintColorProperty, value); }
        }

        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create(
            propertyName: nameof(BorderWidth),
            returnType: typeof(double),
            declaringType: typeof(SearchEntry),
            defaultValue: 0.0);

        public double BorderWidth
        {
            get { return (double)GetValue(BorderWidthProperty); }
            set { SetValue(BorderWidthProperty, value); }
        }

        public static readonly BindableProperty DisableAutocorrectionProperty = BindableProperty.Create(
            propertyName: nameof(DisableAutocorrection),
            returnType: typeof(bool),
            declaringType: typeof(SearchEntry),
            defaultValue: false);

        public bool DisableAutocorrection
        {
            get { return (bool)GetValue(DisableAutocorrectionProperty); }
            set { SetValue(DisableAutocorrectionProperty, value); }
        }

        public event EventHandler ClearText;

        public SearchEntry()
        {
            Focused += (s, e) => IsSelected = true;
            Unfocused += (s, e) => IsSelected = false;
            TextChanged += (s, e) =>
            {
                if (string.IsNullOrEmpty(e.NewTextValue) && !string.IsNullOrEmpty(e.OldTextValue))
                {
                    ClearText?.Invoke(this, EventArgs.Empty);
                }
            };
        }
    }
}
