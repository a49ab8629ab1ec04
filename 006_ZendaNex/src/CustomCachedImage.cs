using System;
using System.ComponentModel;
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A cached image that tells whether it holds a picture (IsLoaded): set when a source is given,
    /// cleared when the source is removed or fails to load. Overlays such as the quality badge show
    /// only over a picture.
    /// </summary>
    [DesignTimeVisible(true)]
    public class CustomCachedImage : CachedImage
    {
        public static readonly BindableProperty IsLoadedProperty = BindableProperty.Create(
            propertyName: nameof(IsLoaded),
            returnType: typeof(bool),
            declaringType: typeof(CustomCachedImage),
            defaultValue: false);

        public CustomCachedImage()
        {
            Error += (s, e) => IsLoaded = false;
            PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == SourceProperty.PropertyName)
                {
                    IsLoaded = Source != null && !Source.IsEmpty;
                }
            };
        }

        public bool IsLoaded
        {
            get { return (bool)GetValue(IsLoadedProperty); }
            private set { SetValue(IsLoadedProperty, value); }
        }
    }
}
