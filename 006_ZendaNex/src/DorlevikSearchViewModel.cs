/*
 * A search-results group whose title is the search phrase put into the StrippedSearchResultsFormat
 * resource, and whose three content lists are ordered by a closeness score computed against the
 * phrase. The score compares lowercase names with the lowercase phrase: 0 for an exact match,
 * match position plus Levenshtein distance when the name contains the phrase, and 200 plus the
 * distance otherwise.
 */
using System;
using System.Globalization;

namespace ZendaNex
{
    public class DorlevikSearchViewModel : DorlevikContentItemsGroupViewModel
    {
        private readonly string searchPhrase;
        public DorlevikSearchViewModel(string searchPhrase) : base(string.Format(CultureInfo.CurrentCulture, StringResources.StrippedSearchResultsFormat, searchPhrase), string.Empty)
        {
            GroupType = DorlevikGroupType.SearchResults;
            this.searchPhrase = searchPhrase;
        }
        
        protected override void sortContentItems()
        {
            var lowerSearchPhrase = searchPhrase.ToLower(CultureInfo.InvariantCulture);

            Func<DorlevikContentItemViewModel, int> closenessToSearchPhrase = c =>
            {
                // Name must be non-null for the lowercase conversion.
                var lowerContentName = c.Name.ToLower(CultureInfo.InvariantCulture);

                // exact match
                if (lowerContentName.Equals(lowerSearchPhrase, StringComparison.OrdinalIgnoreCase))
                {
                    return 0;
                }

                // contains match
                var containsIndex = lowerContentName.IndexOf(lowerSearchPhrase, StringComparison.InvariantCultureIgnoreCase);
                if (containsIndex >= 0)
                {
                    // Example: phrase "cat" and name "The Cat" gives index 4 and distance 4, so a
                    // score of 8; "Cats" scores 0 + 1 = 1.
                    var distance = StringTools.ComputeLevenshteinDistance(lowerSearchPhrase, lowerContentName);

                    return containsIndex + distance;
                }

                // The 200 offset places non-containing names above containing ones whose index
                // plus distance stays under 200; "Dog" against "cat" scores 203.
                return 200 + StringTools.ComputeLevenshteinDistance(lowerSearchPhrase, lowerContentName);
            };

            // The same score function is used for all three lists.
            ContentItemsAll.SortBy(closenessToSearchPhrase);
            ContentItemsTV.SortBy(closenessToSearchPhrase);
            ContentItemsMovies.SortBy(closenessToSearchPhrase);
        }
    }
}
