/*
 * Configuration options in which UseTrial is true unless it is set otherwise.
 */
namespace ZendaNex
{
    public sealed class OBEOptions
    {
        public const string Section = "OBE";

        public bool UseTrial { get; set; } = true;
    }
}
