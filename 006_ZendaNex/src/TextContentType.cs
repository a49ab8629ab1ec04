/*
 * Hints for a text field's content, from Default through EmailAddress.
 */
namespace ZendaNex
{
    public enum TextContentType
    {
        Default = 0,
        UserName,
        Password,
        NewPassword,
        OneTimeCode,
        EmailAddress
    }
}
