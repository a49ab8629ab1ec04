namespace ZendaNex
{
    /// <summary>
    /// The outcome of a Facebook sign-in.
    /// </summary>
    public class FacebookLoginResult
    {
        public FacebookLoginResult(bool success, string error, string userID, string token)
        {
            Success = success;
            Error = error;
            UserID = userID;
            Token = token;
        }

        public bool Success { get; }

        public string Error { get; }

        public string UserID { get; }

        public string Token { get; }
    }
}
