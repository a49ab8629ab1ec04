using System.Runtime.CompilerServices;

namespace ZendaNex.Model
{
    /// <summary>
    /// Every member is virtual, so a subclass can override storage or add change notification. As
    /// written these are auto-properties and raise no notification from the NotifyPropertyChanged
    /// base. Unset optional fields stay null and nothing here validates or trims them. Password and
    /// PIN are kept as plain strings on the object, and a serializer writes them out as they are
    /// along with every other member. CachedState is an opaque string that this type never
    /// inspects.
    /// </summary>
    public class Credentials : NotifyPropertyChanged
    {
        /// <summary>
        /// .Username represents the username as inputted by the end user
        /// for this channel
        /// </summary>
        public virtual string Username { get; set; }


        /// <summary>
        /// .Password represents the password as inputted by the end user
        /// for this channel
        /// </summary>
        public virtual string Password { get; set; }


        /// <summary>
        /// .ProviderCode represents the optional preferred provider (channel affiliate) code for this account
        /// </summary>
        public virtual string ProviderCode { get; set; }


        /// <summary>
        /// .ZipCode represents the optional ZipCode assigned to this user account.
        /// This is not used by all channels.
        /// </summary>
        public virtual string ZipCode { get; set; }


        /// <summary>
        /// .AffiliateURL represents the optional URL that the end user was shown and clicked
        /// to create their account for this channel.
        ///
        /// It is also used on some providers however if not required, will
        /// be nil
        /// </summary>
        public virtual string AffiliateURL { get; set; }


        /// <summary>
        /// .PIN represents the optional PIN that the user has inputted for this channel
        /// </summary>
        public virtual string PIN { get; set; }


        /// <summary>
        /// .CachedState represents a value that is saved across calls for this channel creator
        /// object. This is useful if you need to store some kind of cross-call shared state
        /// </summary>
        public virtual string CachedState { get; set; }


        /// <summary>
        /// .VerificationCode represents a verificatioon code from the user - some providers have
        /// you the end user verify your device (email them a code then type the code into app)
        /// </summary>
        public virtual string VerificationCode { get; set; }

        /// <summary>
        /// .SettingsOptional represents an optional setting the customer can choose to use to
        /// accomplish custom behaviors
        /// </summary>
        public virtual string SettingsOptional { get; set; }


    }
}
