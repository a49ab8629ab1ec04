/*
 * Two XAML helpers: a grid that positions itself against its parent's right edge, and a selector
 * choosing folder or media templates.
 */
using Xamarin.Forms;

using ZendaNex.Model;

namespace ZendaNex
{
    [System.ComponentModel.DesignTimeVisible(true)]
    public class SlidingGrid : Grid
    {
        public SlidingGrid()
        {
            // X equals parent width minus own width when visible, e.g. 400 − 120 = 280; hidden, X
            // equals parent width.
            SetValue(RelativeLayout.XConstraintProperty, Constraint.RelativeToParent(p => (Parent as VisualElement)!.Width - (IsVisible ? Width : 0)));
        }
    }

    public class ContentItemDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate MediaTemplate { get; set; } = null!;
        public DataTemplate FolderTemplate { get; set; } = null!;

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is IContentItem contentObject)
                return contentObject.IsFolder ? FolderTemplate : MediaTemplate;

            // Items that are not IContentItem get no template.
            return null!;
        }
    }
}
