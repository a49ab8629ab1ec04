/*
 * Loops the attached element's background colour from StartColor through MiddleColor to EndColor,
 * starting after Delay milliseconds, by calling the ColorTo extension with repeat enabled. The
 * element is stored on attach, and the animation starts then unless StopAnimation is already true.
 * After that, changes to StopAnimation either cancel the loop or start it again. Detaching aborts
 * the animation. All of this goes through the single animation name "ColorTo", so the cancel,
 * running-check and start paths act on the same animation.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZendaNex
{
    public class ColorAnimationBehavior : Behavior<VisualElement>
    {
        /// <summary>
        /// Wait in milliseconds before the loop begins; it is passed to Task.Delay, and the default
        /// of 0 starts the loop at once.
        /// </summary>
        public static readonly BindableProperty DelayProperty =
  BindableProperty.Create("Delay", typeof(int), typeof(ColorAnimationBehavior), default(int), BindingMode.TwoWay);
        /// <summary>
        /// Length in milliseconds of one full start-to-middle-to-end pass. The default is 2000, and
        /// it is cast to uint for ColorTo.
        /// </summary>
        public static readonly BindableProperty DurationProperty =
  BindableProperty.Create("Duration", typeof(int), typeof(ColorAnimationBehavior), 2000, BindingMode.TwoWay);
        public static readonly BindableProperty StartColorProperty =
  BindableProperty.Create("StartColor", typeof(Color), typeof(ColorAnimationBehavior), Color.Black, BindingMode.TwoWay);
        public static readonly BindableProperty MiddleColorProperty =
  BindableProperty.Create("MiddleColor", typeof(Color), typeof(ColorAnimationBehavior), Color.White, BindingMode.TwoWay);
        public static readonly BindableProperty EndColorProperty =
  BindableProperty.Create("EndColor", typeof(Color), typeof(ColorAnimationBehavior), Color.Black, BindingMode.TwoWay);
        /// <summary>
        /// If this is true at attach time, no animation starts; later changes to it are handled in
        /// OnPropertyChanged.
        /// </summary>
        public static readonly BindableProperty StopAnimationProperty =
  BindableProperty.Create("StopAnimation", typeof(bool), typeof(ColorAnimationBehavior), default(bool), BindingMode.TwoWay);

        /// <summary>
        /// Set in OnAttachedTo; while it is null, StopAnimation changes are ignored.
        /// </summary>
        private VisualElement visualElement;
        public int Delay
        {
            get { return (int)GetValue(DelayProperty); }
            set { SetValue(DelayProperty, value); }
        }
        public int Duration {
            get { return (int)GetValue(DurationProperty); }
            set { SetValue(DurationProperty, value); }
        }
        public Color StartColor
        {
            get { return (Color)GetValue(StartColorProperty); }
            set { SetValue(StartColorProperty, value); }
        }
        public Color MiddleColor
        {
            get { return (Color)GetValue(MiddleColorProperty); }
            set { SetValue(MiddleColorProperty, value); }
        }
        public Color EndColor
        {
            get { return (Color)GetValue(EndColorProperty); }
            set { SetValue(EndColorProperty, value); }
        }
        public bool StopAnimation
        {
            get { return (bool)GetValue(StopAnimationProperty); }
            set { SetValue(StopAnimationProperty, value); }
        }
        protected override async void OnAttachedTo(VisualElement bindable)
        {
            visualElement = bindable;            
            // Because ColorTo is called with repeat, this await finishes once the delay has passed
            // and the looping animation has been started, not when the animation ends.
            if (!StopAnimation) await startAnimation().ConfigureAwait(true);
            base.OnAttachedTo(bindable);
        }
        protected override void OnDetachingFrom(VisualElement bindable)
        {
            bindable.CancelColorToAnimation();
            base.OnDetachingFrom(bindable);
        }
        protected override async void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            
            // Only StopAnimation matters here, and only once an element is attached: false
            // restarts the loop and true aborts it.
            if (propertyName == ColorAnimationBehavior.StopAnimationProperty.PropertyName && visualElement != null)
            {
                if (!StopAnimation) await startAnimation().ConfigureAwait(true);
                else stopAnimation();
            }

            base.OnPropertyChanged(propertyName);
        }
        void stopAnimation()
        {
            if (visualElement != null)                            
                    visualElement.CancelColorToAnimation();                
        }
        async Task startAnimation()
        {
            // If a "ColorTo" animation is already running on the element, it returns early, so
            // clearing StopAnimation again does not start a second loop on the same element.
            if (visualElement != null && visualElement.IsColorToAnimationRunning())
                return;
            // After the delay, the continuation runs on the default task scheduler; the callback
            // writes each interpolated colour to BackgroundColor.
            await Task.Delay(Delay).ContinueWith(async (a) =>
            {                
                await visualElement.ColorTo(StartColor,
                                        MiddleColor,
                                        EndColor,
                                        (c) => visualElement.BackgroundColor = c,
                                        (uint)Duration,
                                        null,
                                        repeat:true).ConfigureAwait(true);
            },TaskScheduler.Default).ConfigureAwait(true);
        }
    }
}
