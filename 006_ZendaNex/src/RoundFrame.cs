using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A frame with rounded corners and a border of BorderWidth.
    /// </summary>
    [DesignTimeVisible(true)]
    public class RoundFrame : BaseFrame
    {
        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create(
            propertyName: nameof(BorderWidth),
            returnType: typeof(double),
            declaringType: typeof(RoundFrame),
            defaultValue: 0.0);

        public double BorderWidth
        {
            get { return (double)GetValue(BorderWidthProperty); }
            set { SetValue(BorderWidthProperty, value); }
        }

        public static readonly BindableProperty TagProperty = BindableProperty.Create(
            propertyName: nameof(Tag),
            returnType: typeof(int),
            declaringType: typeof(RoundFrame),
            defaultValue: 0);

        public int Tag
        {
            get { return (int)GetValue(TagProperty); }
            set { SetValue(TagProperty, value); }
        }
    }
}
