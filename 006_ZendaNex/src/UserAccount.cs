/*
 * A plain holder for a user's ID, name, email and token values, with the access token's expiry.
 */
namespace ZendaNex
{
    public class UserAccount
    {
        public long? ID { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string AuthToken { get; set; }
        public string AccessToken { get; set; }
        public long AccessTokenExpires { get; set; }
    }
}
