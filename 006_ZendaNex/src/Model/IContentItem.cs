using System.Collections.ObjectModel;

namespace ZendaNex.Model
{
    /// <summary>
    /// A node of the content tree: the root, a channel, a folder or a video. Parent and Children
    /// link the tree; CDSUrl names the content server the node came from.
    /// </summary>
    public interface IContentItem : IItem
    {
        string Name { get; set; }
        string SmallImageID { get; set; }
        string CDSUrl { get; }

        IContentItem Parent { get; set; }
        ObservableCollection<IContentItem> Children { get; set; }

        bool IsRoot { get; }
        bool IsChannel { get; }
        bool IsFolder { get; }
        bool IsTopShow { get; set; }
        bool IsFromSearch { get; set; }
        bool IsDeepLink { get; set; }
        bool IsDorlevikItem { get; set; }
        bool IsDorlevikRoot { get; }

        string SmallThumbnailUrl { get; }
        string LargeThumbnailUrl { get; }
    }
}
