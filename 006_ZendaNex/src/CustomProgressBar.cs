using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A progress bar whose platform renderer stretches the bar's thickness by CustomScale.
    /// </summary>
    [DesignTimeVisible(true)]
    public class CustomProgressBar : ProgressBar
    {
        public static readonly BindableProperty CustomScaleProperty = BindableProperty.Create(
            propertyName: nameof(CustomScale),
            returnType: typeof(double),
            declaringType: typeof(CustomProgressBar),
            defaultValue: 1.0);

        public double CustomScale
        {
            get { return (double)GetValue(CustomScaleProperty); }
            set { SetValue(CustomScaleProperty, value); }
        }
    }
}
