using System;
using System.Collections.Generic;

namespace ZendaNex.Model
{
    /// <summary>
    /// Matches recordings by ID. When either ID is blank, it matches by FullTitle joined with
    /// BrowsePath instead.
    /// </summary>
    public class RecordingItemEqualityComparer : IEqualityComparer<RecordingItem>
    {
        public static RecordingItemEqualityComparer Default { get; } = new RecordingItemEqualityComparer();

        public bool Equals(RecordingItem x, RecordingItem y)
        {
            if (object.ReferenceEquals(x, y))
                return true;

            if (x == null || y == null)
                return false;

            if (string.IsNullOrWhiteSpace(x.ID) || string.IsNullOrWhiteSpace(y.ID))
            {
                // The fallback runs only when x has both a title and a path. Otherwise the IDs are
                // compared even if they are blank.
                if (!string.IsNullOrWhiteSpace(x.FullTitle) && !string.IsNullOrWhiteSpace(x.BrowsePath))
                {
                    return (x.FullTitle + x.BrowsePath).Equals(y.FullTitle + y.BrowsePath, StringComparison.Ordinal);
                }
            }

            return x.ID == y.ID;
        }

        /// <summary>
        /// Equals can match items by ID or by title plus path, so no single field is shared by every
        /// matching pair; items with an ID or with a title and path share one hash and Equals
        /// decides. Any other item keeps the object's own hash.
        /// </summary>
        public int GetHashCode(RecordingItem obj)
        {
            if (obj != null)
            {
                if (!string.IsNullOrEmpty(obj.ID) || (!string.IsNullOrWhiteSpace(obj.FullTitle) && !string.IsNullOrWhiteSpace(obj.BrowsePath)))
                    return 1;

                return obj.GetHashCode();
            }
            return 0;
        }
    }
}
