/*
 * Kinds of group: personalized category, search results or recommendations, numbered from zero.
 */
namespace ZendaNex
{
    public enum DorlevikGroupType
    {
        PersonalizedCategory = 0,
        SearchResults,
        Recommendations
    }
}
