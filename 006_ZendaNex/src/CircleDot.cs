/*
 * Defines a view that only carries four bindable styling values: fill color, border color, border
 * width and inner-circle color. It has no drawing code of its own. Each CLR property reads and
 * writes through its BindableProperty, so bindings, styles and direct assignment all share one
 * stored value. Both colors default to black, the width to 1.0 and the inner circle to white.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    [DesignTimeVisible(true)]
    public class CircleDot : View
    {
        public static readonly BindableProperty FillColorProperty =
          BindableProperty.Create("FillColor", typeof(Color), typeof(CircleDot), Color.Black);

        public static readonly BindableProperty BorderColorProperty =
          BindableProperty.Create("BorderColor", typeof(Color), typeof(CircleDot), Color.Black);

        /// <summary>
        /// The default is written as the double 1.0 because a default value must match the declared
        /// double type.
        /// </summary>
        public static readonly BindableProperty BorderWidthProperty =
          BindableProperty.Create("BorderWidth", typeof(double), typeof(CircleDot), 1.0);

        public static readonly BindableProperty InnerCircleColorProperty =
          BindableProperty.Create("InnerCircleColor", typeof(Color), typeof(CircleDot), Color.White);


        public Color FillColor
        {
            get { return (Color)GetValue(FillColorProperty); }
            set { SetValue(FillColorProperty, value); }
        }

        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }

        public double BorderWidth
        {
            get { return (double)GetValue(BorderWidthProperty); }
            set { SetValue(BorderWidthProperty, value); }
        }

        public Color InnerCircleColor
        {
            get { return (Color)GetValue(InnerCircleColorProperty); }
            set { SetValue(InnerCircleColorProperty, value); }
        }
    }
}
