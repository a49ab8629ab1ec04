using System;
using System.Globalization;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// Clamps a number to Min..Max and maps it onto 0..1: Min gives 0, Max gives 1. Min and Max
    /// are bindable, so a range can follow another element (such as a scroll offset scale).
    /// </summary>
    public class ClampingNormalizingDoubleConverter : BindableObject, IValueConverter
    {
        public static readonly BindableProperty MinProperty = BindableProperty.Create(nameof(Min), typeof(double), typeof(ClampingNormalizingDoubleConverter), 0d);

        public static readonly BindableProperty MaxProperty = BindableProperty.Create(nameof(Max), typeof(double), typeof(ClampingNormalizingDoubleConverter), 1d);

        public double Min
        {
            get { return (double)GetValue(MinProperty); }
            set { SetValue(MinProperty, value); }
        }

        public double Max
        {
            get { return (double)GetValue(MaxProperty); }
            set { SetValue(MaxProperty, value); }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var number = System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
            var min = Min;
            var max = Max;

            // An empty or reversed range has nothing to map onto; everything at or above its
            // start counts as full.
            if (max <= min)
                return number >= min ? 1d : 0d;

            return (Math.Max(min, Math.Min(max, number)) - min) / (max - min);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
