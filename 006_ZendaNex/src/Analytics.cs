/*
 * Declares an attached string property, EventName, that any bindable object or XAML element can
 * carry, with static get and set accessors.
 */
using Xamarin.Forms;

namespace ZendaNex
{
    public static class Analytics
    {
        /// <summary>
        /// Default is null.
        /// </summary>
        public static readonly BindableProperty EventNameProperty =
            BindableProperty.CreateAttached("EventName", typeof(string), typeof(Analytics), default(string), BindingMode.TwoWay);

        public static string GetEventName(BindableObject view)
        {
            return (string)view.GetValue(EventNameProperty);
        }

        public static void SetEventName(BindableObject view, string value)
        {
            view.SetValue(EventNameProperty, value);
        }
    }
}
