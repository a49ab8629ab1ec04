/*
 * Carries one Apple sign-in result from a sign-in service to its caller.
 */
namespace ZendaNex
{
    public class AppleAuth
    {
        public bool IsWeb { get; set; }
        public string Nonce { get; set; }
        public string Code { get; set; }
        public string Email { get; set; }
        public string Name { get; set; }
    }
}
