/*
 * One channel profile: ID, name, image ID, plus default and PIN-protection flags.
 */
namespace ZendaNex.Model
{
    public class ChannelProfile
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ImageID { get; set; }
        public bool IsDefault { get; set; }
        public bool IsPinProtected { get; set; }
    }
}
