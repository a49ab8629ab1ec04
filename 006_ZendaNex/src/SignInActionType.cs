/*
 * Distinguishes signing in (zero) from signing up (one).
 */
namespace ZendaNex
{
    public enum SignInActionType
    {
        SignIn = 0,
        SignUp = 1
    }
}
