using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A scroll view whose platform renderer can turn off bouncing and the horizontal scroll
    /// indicator, ignore touches (TouchEventsDisabled) and scroll to the horizontal end when
    /// HorizontalScrollEnd is raised. Setting ScrollTo scrolls: "x,y" to that position,
    /// "EndHorizontal[, animated]" to the horizontal end.
    /// </summary>
    [DesignTimeVisible(true)]
    public class CustomScrollView : ScrollView
    {
        public static readonly BindableProperty DisableBouncesProperty = BindableProperty.Create(
            propertyName: nameof(DisableBounces),
            returnType: typeof(bool),
            declaringType: typeof(CustomScrollView),
            defaultValue: false);

        public bool DisableBounces
        {
            get { return (bool)GetValue(DisableBouncesProperty); }
            set { SetValue(DisableBouncesProperty, value); }
        }

        public static readonly BindableProperty HideHorizontalScrollIndicatorProperty = BindableProperty.Create(
            propertyName: nameof(HideHorizontalScrollIndicator),
            returnType: typeof(bool),
            declaringType: typeof(CustomScrollView),
            defaultValue: false);

        public bool HideHorizontalScrollIndicator
        {
            get { return (bool)GetValue(HideHorizontalScrollIndicatorProperty); }
            set { SetValue(HideHorizontalScrollIndicatorProperty, value); }
        }

        public static readonly BindableProperty TouchEventsDisabledProperty = BindableProperty.Create(
            propertyName: nameof(TouchEventsDisabled),
            returnType: typeof(bool),
            declaringType: typeof(CustomScrollView),
            defaultValue: false);

        public bool TouchEventsDisabled
        {
            get { return (bool)GetValue(TouchEventsDisabledProperty); }
            set { SetValue(TouchEventsDisabledProperty, value); }
        }

        public event CustomScrollViewEventHandler HorizontalScrollEnd;

        public static readonly BindableProperty ScrollToProperty = BindableProperty.Create(
            propertyName: nameof(ScrollTo),
            returnType: typeof(string),
            declaringType: typeof(CustomScrollView),
            defaultValue: null,
            propertyChanged: (b, o, n) => ((CustomScrollView)b).scrollTo((string)n));

        public string ScrollTo
        {
            get { return (string)GetValue(ScrollToProperty); }
            set { SetValue(ScrollToProperty, value); }
        }

        /// <summary>
        /// Scrolls as setting ScrollTo does ("x,y" or "EndHorizontal[, animated]"), also when the
        /// same position is asked for again.
        /// </summary>
        public Task ScrollToEndAsync(string position)
        {
            scrollTo(position);
            return Task.CompletedTask;
        }

        private void scrollTo(string position)
        {
            if (string.IsNullOrWhiteSpace(position))
                return;

            var parts = position.Split(',');
            if (parts[0].Trim() == "EndHorizontal")
            {
                var animated = parts.Length > 1 && bool.TryParse(parts[1].Trim(), out var a) && a;
                HorizontalScrollEnd?.Invoke(this, new CustomScrollViewEventArgs { Animated = animated });
            }
            else if (parts.Length == 2 &&
                double.TryParse(parts[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var x) &&
                double.TryParse(parts[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var y))
            {
                ScrollToAsync(x, y, false);
            }
        }
    }
}
