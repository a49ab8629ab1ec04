/*
 * Featured item variants; Normal is zero and the other two are special cases.
 */
namespace ZendaNex.Model
{
    public enum FeaturedContentItemExType
    {
        Normal = 0,
        FeaturedNotificationMessage,
        FeaturedTrial
    }
}
