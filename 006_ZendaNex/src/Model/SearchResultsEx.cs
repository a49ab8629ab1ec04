/*
 * Closes the generic search results type over ContentItemEx items, adding nothing.
 */
namespace ZendaNex.Model
{
    public class SearchResultsEx : SearchResults<ContentItemEx>
    {
    }
}
