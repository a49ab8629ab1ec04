using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// An activity indicator whose platform renderer spins ImageSource in place of the system
    /// spinner.
    /// </summary>
    [DesignTimeVisible(true)]
    public class CustomActivityIndicator : ActivityIndicator
    {
        public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(
            propertyName: nameof(ImageSource),
            returnType: typeof(ImageSource),
            declaringType: typeof(CustomActivityIndicator),
            defaultValue: null);

        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }
    }
}
