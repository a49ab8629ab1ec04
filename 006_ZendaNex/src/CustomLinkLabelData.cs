using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A link in a link label: the words of the text that form the link (UrlText), where it leads
    /// (Url) and its colour (Transparent: the label's text colour).
    /// </summary>
    public class CustomLinkLabelData : CustomLabelData
    {
        public static readonly BindableProperty UrlTextProperty = BindableProperty.Create(
            propertyName: nameof(UrlText),
            returnType: typeof(string),
            declaringType: typeof(CustomLinkLabelData),
            defaultValue: null);

        public string UrlText
        {
            get { return (string)GetValue(UrlTextProperty); }
            set { SetValue(UrlTextProperty, value); }
        }

        public static readonly BindableProperty UrlProperty = BindableProperty.Create(
            propertyName: nameof(Url),
            returnType: typeof(string),
            declaringType: typeof(CustomLinkLabelData),
            defaultValue: null);

        public string Url
        {
            get { return (string)GetValue(UrlProperty); }
            set { SetValue(UrlProperty, value); }
        }

        public static readonly BindableProperty LinkColorProperty = BindableProperty.Create(
            propertyName: nameof(LinkColor),
            returnType: typeof(Color),
            declaringType: typeof(CustomLinkLabelData),
            defaultValue: Color.Transparent);

        public Color LinkColor
        {
            get { return (Color)GetValue(LinkColorProperty); }
            set { SetValue(LinkColorProperty, value); }
        }
    }
}
