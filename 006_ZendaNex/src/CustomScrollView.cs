using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A scroll view whose platform renderer can turn off bouncing and the horizontal scroll
    /// indicator, ignore touches (TouchEventsDisabled) and scroll to the horizontal end when
    /// HorizontalScrollEnd is raised.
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
    }
}
