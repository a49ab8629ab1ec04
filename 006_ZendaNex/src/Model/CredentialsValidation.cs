namespace ZendaNex.Model
{
    /// <summary>
    /// A freshly constructed instance reports failure. Success and RequiresVerification both
    /// default to false and every string is null, so a result is a success only when Success is set
    /// to true. Message and OptionalUrl are independent strings, and either may be null.
    /// RequiresVerification can be true alongside either value of Success because nothing here ties
    /// the two flags together.
    /// </summary>
    public class CredentialsValidation
    {
        /// <summary>
        /// If login succeeded
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// The human readable message or description about why it failed
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// A human readable message with a link to a URL we need to show to the user.
        /// The user can then click on the URL which will be shown in the UI to navigate to the requested page
        /// for help etc. 
        /// </summary>
        public string OptionalUrl { get; set; }

        /// <summary>
        /// If credentials are valid will return the credentials cached state string (otherwise will be nil).
        ///
        /// This is how you can preserve state between login calls. Store any data you would like to share between
        /// create/get content objects etc in this cached state string object.
        /// </summary>
        public string CachedState { get; set; }


        /// <summary>
        /// Username is the validted username that was used to create the credentials object.
        /// You may need to return this from the createCredentials call as some channels will login with
        /// a different username / password behind the scenes however it is important to let our framework know which
        /// username to save against the user's account.
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// .RequiresVerification is a flag that indicates whether this channel / account requires verification of
        /// the users credentials.
        ///
        /// If true, we'll then invoke "VerifyCredentialsLoginWithVerificationCode" to get a list of verification methods
        /// and last 4 characters of them.
        ///
        /// This is honestly only a very small number of channels (2-ish) at this point, so you probably will want
        /// to ignore this setting (just leave it false)
        ///
        /// </summary>
        public bool RequiresVerification { get; set; }
    }
}
