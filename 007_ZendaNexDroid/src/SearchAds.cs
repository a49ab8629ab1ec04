/*
 * Never attributed: every attribution entry is empty and Initialize does nothing.
 */
using System;

namespace ZendaNex.Droid
{
    public class SearchAds : ISearchAds
    {
        public bool IsAttributed => false;

        public string GetAttributionEntry(string key) => String.Empty;

        public void Initialize()
        {
        }
    }
}
