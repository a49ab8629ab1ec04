/*
 * Plain data holder with a Success flag plus Code and Error strings.
 */
namespace ZendaNex
{
    public class VerifyPurchaseResult
    {
        public bool Success { get; set; }

        public string Code { get; set; }

        public string Error { get; set; }
    }
}
