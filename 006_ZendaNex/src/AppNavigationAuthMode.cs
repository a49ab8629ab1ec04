/*
 * Auth modes; None is zero, so an unset value means None.
 */
namespace ZendaNex
{
    public enum AppNavigationAuthMode
    {
        None = 0,
        SignUp = 1,
        Login = 2
    }
}
