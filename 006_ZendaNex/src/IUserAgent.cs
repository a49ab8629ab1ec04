/*
 * Provides an Init step and a getter for the user-agent string.
 */
namespace ZendaNex
{
    public interface IUserAgent
    {
        void Init();

        string GetUserAgent();
    }
}
