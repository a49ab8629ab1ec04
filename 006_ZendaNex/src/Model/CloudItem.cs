/*
 * Top-level app sections, with None at zero followed by six named areas.
 */
namespace ZendaNex.Model
{
    public enum CloudItem
    {
        None = 0,
        Home,
        Content,
        Library,
        Queue,
        Account,
        Shop
    }
}
