/*
 * Marks the root of a content tree: IsRoot is always true, CDSUrl is always null, and assigning
 * Children sets each child's Parent to this root.
 */
using System.Collections.ObjectModel;

namespace ZendaNex.Model
{
    public class RootContentItemEx : ContentItemEx
    {
        public override bool IsRoot => true;

        public override ObservableCollection<IContentItem> Children 
        {
            get
            {
                return children;
            }
            set
            {
                // A null collection skips the reparenting; items added to the collection after
                // assignment are not reparented here.
                _ = SetField(ref children, value, () =>
                {
                    if (children != null)
                    {
                        foreach (var item in children)
                        {
                            item.Parent = this;
                        }
                    }
                });
            }
        }

        public override string CDSUrl => null;
    }
}
