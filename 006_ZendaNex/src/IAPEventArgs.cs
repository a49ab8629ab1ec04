/*
 * Carries the product identifier and, for failures, an error message to purchase event handlers.
 */
namespace ZendaNex
{
    public class IAPEventArgs
    {
        public string ProductIdentifier { get; set; }

        public string Error { get; set; }
    }
}
