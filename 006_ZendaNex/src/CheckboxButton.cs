using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A button that toggles IsChecked (two-way) on each click; its style shows the checked state.
    /// </summary>
    [DesignTimeVisible(true)]
    public class CheckboxButton : Button
    {
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(
            propertyName: nameof(IsChecked),
            returnType: typeof(bool),
            declaringType: typeof(CheckboxButton),
            defaultValue: false,
            defaultBindingMode: BindingMode.TwoWay);

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        public CheckboxButton()
        {
            Clicked += (s, e) => IsChecked = !IsChecked;
        }
    }
}
