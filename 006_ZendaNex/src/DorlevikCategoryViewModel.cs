using System;
using System.Collections.Generic;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// Represents a category of Dorlevik media e.g. "News".
    /// </summary>
    public class DorlevikCategoryViewModel : DorlevikContentItemsGroupViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DorlevikCategoryViewModel" /> class.
        /// </summary>
        /// <param name="category">The category.</param>
        public DorlevikCategoryViewModel(PersonalizedCategory category)
            : base(category.Name, category.PlaceholderText)
        {
            this.GroupType = DorlevikGroupType.PersonalizedCategory;
        }

        /// <summary>
        /// Sorts the content items by their index property providing a blended alphabetical view.
        /// </summary>
        protected override void sortContentItems()
        {
            // Each list sorts first by its own index and then by channel name. Items with the same
            // index are grouped by channel, which gives a blended, alphabetical order.
            Func<DorlevikContentItemViewModel, object> indexProperty = c => c.ContentItem.Index;
            Func<DorlevikContentItemViewModel, object> tvProperty = c => c.ContentItem.TvIndex;
            Func<DorlevikContentItemViewModel, object> mvProperty = c => c.ContentItem.MvIndex;
            // This expects every item to have a Channel; a null channel would throw while sorting.
            Func<DorlevikContentItemViewModel, object> channelProperty = c => c.ContentItem.Channel.Name;

            this.ContentItemsAll.SortBy(
                new List<Func<DorlevikContentItemViewModel, object>>
                    {
                        indexProperty,
                        channelProperty,
                    });

            this.ContentItemsTV.SortBy(
                new List<Func<DorlevikContentItemViewModel, object>>
                    {
                        tvProperty,
                        channelProperty,
                    });

            this.ContentItemsMovies.SortBy(
                new List<Func<DorlevikContentItemViewModel, object>>
                    {
                        mvProperty,
                        channelProperty,
                    });
        }
    }
}
