/*
 * Wraps a ContentItemEx as a bindable item view model, passing its fields through as read-only
 * properties that are null or false while no item is set. Assigning a different item raises change
 * notifications for the listed derived properties, marks the item with IsDorlevikItem, and
 * subscribes to the item's PropertyChanged. When the item later reports a thumbnail URL change,
 * both thumbnail properties are raised again. The image cache choice and retry count are derived
 * from whether the item has image IDs.
 */
using System.ComponentModel;
using ZendaNex.Model;
using Xamarin.Forms;
using FFImageLoading.Cache;

namespace ZendaNex
{
    public class DorlevikContentItemViewModel : NotifyPropertyChanged
    {
        private ContentItemEx contentItem;
        public ContentItemEx ContentItem
        {
            get => contentItem;
            set
            {
                // The notifications and the subscription happen only when SetField reports a
                // change, so assigning the same item again does nothing here.
                if (SetField(ref contentItem, value))
                {
                    OnPropertyChanged(nameof(ChannelUberLogoUrl));
                    OnPropertyChanged(nameof(ImageCacheType));
                    OnPropertyChanged(nameof(LargeThumbnailUrl));
                    OnPropertyChanged(nameof(SmallThumbnailUrl));
                    OnPropertyChanged(nameof(Name));
                    OnPropertyChanged(nameof(IsPlaceholder));
                    OnPropertyChanged(nameof(ChannelThumbnailUrl));
                    OnPropertyChanged(nameof(Description));
                    OnPropertyChanged(nameof(Duration));
                    
                    if (contentItem != null)
                    {
                        contentItem.IsDorlevikItem = true;
                        contentItem.PropertyChanged += ContentItem_PropertyChanged;
                    }
                }
            }
        }

        private void ContentItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Either thumbnail change raises both URL properties.
            if (e.PropertyName == nameof(ContentItemEx.LargeThumbnailUrl) || e.PropertyName == nameof(ContentItemEx.SmallThumbnailUrl))
            {
                OnPropertyChanged(nameof(LargeThumbnailUrl));
                OnPropertyChanged(nameof(SmallThumbnailUrl));
            }
        }

        public string LargeThumbnailUrl => contentItem?.LargeThumbnailUrl;
        public string SmallThumbnailUrl => contentItem?.SmallThumbnailUrl;
        
        public CacheType ImageCacheType
        {
            get
            {
                // With no item, both checks see null and the result is Memory.
                if (string.IsNullOrEmpty(contentItem?.LargeImageID) && string.IsNullOrEmpty(contentItem?.SmallImageID))
                {
                    return CacheType.Memory;
                }
                
                return CacheType.All;
            }
        }

        /// <summary>
        /// Items without image IDs use Memory caching and get 3 retries; items with an ID use All
        /// caching and get 0.
        /// </summary>
        public int ImageRetryCount => ImageCacheType == CacheType.All ? 0 : 3;
        
        public string ChannelUberLogoUrl => contentItem?.ChannelUberLogoUrl;
        public string Name => contentItem?.Name;
        /// <summary>
        /// True while no item is assigned.
        /// </summary>
        public bool IsPlaceholder => contentItem == null;
        public string ChannelThumbnailUrl => contentItem?.ChannelThumbnailUrl;
        public string Description => contentItem?.Description;
        public long? Duration => contentItem?.Duration;
    }
}
