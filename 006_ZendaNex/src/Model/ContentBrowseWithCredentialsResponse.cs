/*
 * Pairs browsed items of any type with a cached-state string; the non-generic subclass fixes items
 * to ContentItem.
 */
using System.Collections.Generic;

namespace ZendaNex.Model
{
    public class ContentBrowseWithCredentialsResponse<T>
    {
        public IEnumerable<T> ContentItems { get; set; }
        public string CredentialsCachedState { get; set; }
    }

    public class ContentBrowseWithCredentialsResponse : ContentBrowseWithCredentialsResponse<ContentItem>
    {
    }
}
