/*
 * Keyboard choice; NotSet at zero is distinct from Default at one.
 */
namespace ZendaNex
{
    public enum VirtualKeyboardType
    {
        NotSet = 0,
        Default,
        EmailAddress
    }
}
