/*
 * A state trigger for Xamarin.Forms visual states that turns on or off by comparing a watched
 * element's current width with the Width threshold. Changing Width, Element or TriggerType, a size
 * change of the element, and attaching all lead to UpdateState, which calls SetActive. With
 * TriggerType Larger the trigger is active only when the element is strictly wider than the
 * threshold. With Smaller, the default, it is active when the element is as wide as the threshold
 * or narrower.
 */
using System;
using Xamarin.Forms;

namespace ZendaNex
{
    public class AdaptiveWidthTrigger : StateTriggerBase
    {
        /// <summary>
        /// Threshold in device-independent units, compared against Element.Width; defaults to -1.
        /// </summary>
        public static readonly BindableProperty WidthProperty =
            BindableProperty.Create(nameof(Width), typeof(double), typeof(AdaptiveWidthTrigger), -1d, BindingMode.TwoWay, propertyChanged: OnMaxWidthChanged);

        public static readonly BindableProperty ElementProperty = BindableProperty.Create(
            nameof(Element), typeof(VisualElement), typeof(AdaptiveWidthTrigger), null, BindingMode.TwoWay, propertyChanged: OnElementChanged);

        public static readonly BindableProperty TriggerTypeProperty =
            BindableProperty.Create(nameof(TriggerType), typeof(AdaptiveWidthTriggerType), typeof(AdaptiveWidthTrigger), AdaptiveWidthTriggerType.Smaller, BindingMode.TwoWay, propertyChanged: TriggerTypeChanged);

        public AdaptiveWidthTrigger()
        {
            // Element is still null here, so the comparisons in UpdateState see a null width and
            // both evaluate to false, leaving the trigger inactive.
            UpdateState();
        }

        public double Width
        {
            get => (double)GetValue(WidthProperty);
            set => SetValue(WidthProperty, value);
        }

        public VisualElement Element
        {
            get => (VisualElement)GetValue(ElementProperty);
            set => SetValue(ElementProperty, value);
        }

        public AdaptiveWidthTriggerType TriggerType
        {
            get => (AdaptiveWidthTriggerType)GetValue(TriggerTypeProperty);
            set => SetValue(TriggerTypeProperty, value);
        }

        static void OnMaxWidthChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            ((AdaptiveWidthTrigger)bindable).UpdateState();
        }

        static void OnElementChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            ((AdaptiveWidthTrigger)bindable).UpdateState();
        }

        static void TriggerTypeChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            ((AdaptiveWidthTrigger)bindable).UpdateState();
        }

        protected override void OnAttached()
        {
            base.OnAttached();

            // With no element there is nothing to measure or subscribe to; in the designer the
            // size handler is not hooked up.
            if (DesignMode.IsDesignModeEnabled || Element == null) return;

            UpdateState();
            // The handler is subscribed to the Element set at attach time, and OnDetached
            // unsubscribes from the Element set at detach time.
            Element.SizeChanged += OnSizeChanged;
        }

        protected override void OnDetached()
        {
            base.OnDetached();

            if (Element == null) return;

            Element.SizeChanged -= OnSizeChanged;
        }

        void OnSizeChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        void UpdateState()
        {
            // Nullable lifted comparison: with no element both branches below pass false.
            var currentWidth = Element?.Width;
            if (TriggerType == AdaptiveWidthTriggerType.Larger)
            {
                // Example: Width 600 and element 600 wide gives inactive here, but active under
                // Smaller because its test is inclusive.
                SetActive(currentWidth > Width);
            }
            else
            {
                SetActive(currentWidth <= Width);
            }
        }
    }
}
