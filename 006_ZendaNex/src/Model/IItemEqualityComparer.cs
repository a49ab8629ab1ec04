/*
 * Compares items by ID and hashes them by ID, using the item's own hash code when it has no ID.
 */
using System;
using System.Collections.Generic;

namespace ZendaNex.Model
{
    public class IItemEqualityComparer : IEqualityComparer<IItem>
    {

        public bool Equals(IItem x, IItem y)
        {
            // The reference check also makes two nulls equal; exactly one null is unequal.
            if (x == y)
                return true;
            if (x == null || y == null)
                return false;

            return x.ID == y.ID;
        }

        public int GetHashCode(IItem obj)
        {
            if (obj != null)
            {
                string id = obj.ID;
                if (!String.IsNullOrEmpty(id))
                    return id.GetHashCode();

                // Items with a null or empty ID fall back to their own hash code, and a null item
                // hashes to 0.
                return obj.GetHashCode();
            }

            return 0;
        }

        public static IItemEqualityComparer Default { get; } = new IItemEqualityComparer();
    }

}
