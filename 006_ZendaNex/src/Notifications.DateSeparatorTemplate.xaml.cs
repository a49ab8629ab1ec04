/*
 * Builds in code the list row that separates notifications by date: a dark horizontal bar holding
 * a formatted date label and a thin rule line. Each part gets a data trigger bound to the
 * refreshing flag, so while refreshing the bar darkens and the label and line fade out. Phones get
 * half the margins and line thickness used on other idioms.
 */
using System;
using Xamarin.Forms;
using ScrollView = Xamarin.Forms.ScrollView;

namespace ZendaNex
{
    public partial class Notifications
    {
        /// <summary>
        /// Resolved against the notifications object given as the binding source, not against each
        /// cell's own binding context.
        /// </summary>
        private const string RefreshingPath = "BindingContext.Notifications.IsRefreshing";

        private static bool IsPhone => Device.Idiom == TargetIdiom.Phone;

        private DataTemplate CreateDateSeparatorTemplate()
        {
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    BackgroundColor = Color.FromHex("#212121"),
                    Orientation = StackOrientation.Horizontal
                };
                layout.Triggers.Add(CreateRefreshingTrigger(typeof(StackLayout), VisualElement.BackgroundColorProperty, Color.FromHex("#1a1a1a")));

                var dateLabel = new Label
                {
                    Opacity = 1d,
                    VerticalOptions = LayoutOptions.Center,
                    TextColor = Color.White
                };
                // If no converter is found, the null converter leaves CreatedDate shown as its
                // plain string form.
                dateLabel.SetBinding(Label.TextProperty, new Binding("CreatedDate", converter: FindConverter("notificationDateTimeConverter")));
                dateLabel.SetDynamicResource(VisualElement.StyleProperty, "MediumFontLabel");
                dateLabel.Margin = IsPhone ? new Thickness(14d, 0d, 6d, 0d) : new Thickness(28d, 0d, 12d, 0d);
                dateLabel.Triggers.Add(CreateRefreshingTrigger(typeof(Label), VisualElement.OpacityProperty, 0d));
                layout.Children.Add(dateLabel);

                var line = new BoxView
                {
                    Opacity = 1d,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.FromHex("#747474"),
                    Margin = IsPhone ? new Thickness(0d, 2d, 12d, 0d) : new Thickness(0d, 4d, 24d, 0d),
                    HeightRequest = IsPhone ? 1d : 2d
                };
                line.Triggers.Add(CreateRefreshingTrigger(typeof(BoxView), VisualElement.OpacityProperty, 0d));
                layout.Children.Add(line);

                return new CustomViewCell { View = layout };
            });
        }

        /// <summary>
        /// Each trigger carries one setter; when the flag turns false the setter is undone, so the
        /// property returns to the value set in the template (for example, opacity 1).
        /// </summary>
        private DataTrigger CreateRefreshingTrigger(Type targetType, BindableProperty property, object value)
        {
            var trigger = new DataTrigger(targetType)
            {
                Binding = new Binding(RefreshingPath, source: notifications),
                Value = "True"
            };
            trigger.Setters.Add(new Setter { Property = property, Value = value });
            return trigger;
        }

        private IValueConverter FindConverter(string key)
        {
            // A resource found under the key but not a converter yields null here, and the
            // application-level lookup is skipped.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value as IValueConverter;
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value as IValueConverter;
            return null;
        }
    }
}
