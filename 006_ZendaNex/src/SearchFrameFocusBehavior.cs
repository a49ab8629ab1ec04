/*
 * Puts focus in the search phrase entry whenever the attached SearchFrame becomes visible, by
 * listening to its property changes from attach until detach.
 */
using Xamarin.Forms;

namespace ZendaNex
{
    public class SearchFrameFocusBehavior : Behavior<SearchFrame>
    {
        protected override void OnAttachedTo(SearchFrame bindable)
        {
            base.OnAttachedTo(bindable);

            bindable.PropertyChanged += Bindable_PropertyChanged;
        }

        void Bindable_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var sf = sender as SearchFrame;
            // Only a change to IsVisible that leaves the frame visible triggers focus; hiding it
            // does nothing.
            if (e.PropertyName == VisualElement.IsVisibleProperty.PropertyName && sf != null && sf.IsVisible)
            {
                sf.FocusSearchPhraseEntry();
            }
        }
        protected override void OnDetachingFrom(SearchFrame bindable)
        {
            bindable.PropertyChanged -= Bindable_PropertyChanged;
            base.OnDetachingFrom(bindable);
        }
    }
}
