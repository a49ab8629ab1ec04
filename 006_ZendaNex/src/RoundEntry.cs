using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// An entry drawn with rounded corners. Tag orders the entries of a form; TextContentType and
    /// AutoCapitalize tell the platform keyboard what is typed.
    /// </summary>
    [DesignTimeVisible(true)]
    public class RoundEntry : BaseEntry
    {
        public static readonly BindableProperty TagProperty = BindableProperty.Create(
            propertyName: nameof(Tag),
            returnType: typeof(int),
            declaringType: typeof(RoundEntry),
            defaultValue: 0);

        public int Tag
        {
            get { return (int)GetValue(TagProperty); }
            set { SetValue(TagProperty, value); }
        }

        public static readonly BindableProperty TextContentTypeProperty = BindableProperty.Create(
            propertyName: nameof(TextContentType),
            returnType: typeof(TextContentType),
            declaringType: typeof(RoundEntry),
            defaultValue: TextContentType.Default);

        public TextContentType TextContentType
        {
            get { return (TextContentType)GetValue(TextContentTypeProperty); }
            set { SetValue(TextContentTypeProperty, value); }
        }

        public static readonly BindableProperty AutoCapitalizeProperty = BindableProperty.Create(
            propertyName: nameof(AutoCapitalize),
            returnType: typeof(AutoCapitalize),
            declaringType: typeof(RoundEntry),
            defaultValue: AutoCapitalize.None);

        public AutoCapitalize AutoCapitalize
        {
            get { return (AutoCapitalize)GetValue(AutoCapitalizeProperty); }
            set { SetValue(AutoCapitalizeProperty, value); }
        }

        /// <summary>
        /// Whether the keyboard's return key completes the entry.
        /// </summary>
        public static readonly BindableProperty EnableShouldReturnProperty = BindableProperty.Create(
            propertyName: "EnableShouldReturn",
            returnType: typeof(bool),
            declaringType: typeof(RoundEntry),
            defaultValue: true);

        public static readonly BindableProperty KeyboardTypeProperty = BindableProperty.Create(
            propertyName: "KeyboardType",
            returnType: typeof(VirtualKeyboardType),
            declaringType: typeof(RoundEntry),
            defaultValue: VirtualKeyboardType.NotSet);
    }
}
