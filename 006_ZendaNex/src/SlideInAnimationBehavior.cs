/*
 * Slides and fades the attached element in each time its IsVisible turns true, moving its
 * translation back to zero and its opacity to 1 over 250 ms. When IsVisible turns false, it jumps
 * at once to an X offset of 800 with opacity 0, so the next time it is shown it slides in from
 * that offset.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZendaNex
{
    public class SlideInAnimationBehavior : Behavior<VisualElement>
    {
        /// <summary>
        /// Kept from OnAttachedTo; the handler and OnDetachingFrom use this element rather than the
        /// sender or argument.
        /// </summary>
        VisualElement visualElement;
        protected override void OnAttachedTo(VisualElement bindable)
        {
            visualElement = bindable;
            visualElement.PropertyChanged += Bindable_PropertyChanged;
            base.OnAttachedTo(bindable);
        }

        private async void Bindable_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == VisualElement.IsVisibleProperty.PropertyName)
            {
                if (visualElement.IsVisible)
                    await Task.WhenAll(visualElement.TranslateTo(0, 0, 250), visualElement.FadeTo(1, 250)).ConfigureAwait(true);
                else
                    await Task.WhenAll(visualElement.TranslateTo(800, 0, 0), visualElement.FadeTo(0, 0)).ConfigureAwait(true);
            }
        }
        protected override void OnDetachingFrom(VisualElement bindable)
        {
            visualElement.PropertyChanged -= Bindable_PropertyChanged;
            base.OnDetachingFrom(bindable);
        }
    }
}
