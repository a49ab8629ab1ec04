/*
 * Selects private or shared storage for IUserStorePlatformService calls.
 */
namespace ZendaNex
{
    public enum UserStoreType
    {
        Private = 0,
        Shared = 1
    }
}
