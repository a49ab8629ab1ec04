/*
 * Tags a result sequence with an ID; the non-generic subclass fixes results to ContentItem.
 */
using System.Collections.Generic;

namespace ZendaNex.Model
{
    public class SearchResults<T>
    {
        public string ID { get; set; }
        public IEnumerable<T> Results { get; set; }
    }

    public class SearchResults : SearchResults<ContentItem>
    {
    }
}
