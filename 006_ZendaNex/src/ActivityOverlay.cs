using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A dimmed layer with a spinning activity indicator that covers what lies beneath it and takes
    /// its touches while visible. IndicatorMargin moves the indicator off a part of the layer (such as
    /// the navigation bar).
    /// </summary>
    [DesignTimeVisible(true)]
    public class ActivityOverlay : ContentView
    {
        public static readonly BindableProperty IndicatorMarginProperty = BindableProperty.Create(
            propertyName: nameof(IndicatorMargin),
            returnType: typeof(Thickness),
            declaringType: typeof(ActivityOverlay),
            defaultValue: default(Thickness));

        public Thickness IndicatorMargin
        {
            get { return (Thickness)GetValue(IndicatorMarginProperty); }
            set { SetValue(IndicatorMarginProperty, value); }
        }

        public ActivityOverlay()
        {
            BackgroundColor = Color.FromRgba(0, 0, 0, 0.5);

            var indicator = new ActivityIndicator
            {
                Color = Color.White,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
            };
            indicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding(nameof(IsVisible), source: this));
            indicator.SetBinding(MarginProperty, new Binding(nameof(IndicatorMargin), source: this));

            Content = indicator;
        }
    }
}
