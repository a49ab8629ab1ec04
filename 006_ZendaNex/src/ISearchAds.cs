/*
 * Initializes search-ad attribution, reads entries by key and reports whether attribution exists.
 */
namespace ZendaNex
{
    public interface ISearchAds
    {
        void Initialize();

        string GetAttributionEntry(string key);
        bool IsAttributed { get; }
    }
}
