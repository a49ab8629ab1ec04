/*
 * Closes the generic browse-with-credentials response over ContentItemEx items, adding no members.
 */
namespace ZendaNex.Model
{
    public class ContentBrowseWithCredentialsResponseEx : ContentBrowseWithCredentialsResponse<ContentItemEx>
    {
    }
}
