using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// One marked piece of an extended label's text: whether the platform renderer draws it bold
    /// or underlined.
    /// </summary>
    public class CustomLabelData : BindableObject
    {
        public static readonly BindableProperty BoldedProperty = BindableProperty.Create(
            propertyName: nameof(Bolded),
            returnType: typeof(bool),
            declaringType: typeof(CustomLabelData),
            defaultValue: false);

        public bool Bolded
        {
            get { return (bool)GetValue(BoldedProperty); }
            set { SetValue(BoldedProperty, value); }
        }

        public static readonly BindableProperty UnderlinedProperty = BindableProperty.Create(
            propertyName: nameof(Underlined),
            returnType: typeof(bool),
            declaringType: typeof(CustomLabelData),
            defaultValue: false);

        public bool Underlined
        {
            get { return (bool)GetValue(UnderlinedProperty); }
            set { SetValue(UnderlinedProperty, value); }
        }
    }
}
