using System.Runtime.CompilerServices;

namespace ZendaNex.Model
{
    /// <summary>
    /// ProviderCode object represents an optional affiliate code for a channel
    /// </summary>
    public class ProviderCode 
    {

        /// <summary>
        /// .Name represents the name of this channel affiliate code
        /// </summary>
        public string Name { get; set; }


        /// <summary>
        /// .Code represents the affiliate code for this channel (this value is submitted to provider
        /// code verification APIs)
        /// </summary>
        public string Code { get; set; }


        /// <summary>
        /// .AffiliateURL allows a provider code to override the default affiliateURL for this channel.
        /// </summary>
        public string AffiliateURL { get; set; }


        /// <summary>
        /// Lists and pickers that show items through ToString display Name here. This returns null
        /// when Name is unset, and the Code value never appears.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
