namespace ZendaNex
{
    /// <summary>
    /// The purchase service that buys through the web store (e-commerce) rather than the device's
    /// store; registered apart from IInAppPurchase so both can be resolved.
    /// </summary>
    public interface IInAppPurchaseEcomm : IInAppPurchase
    {
    }
}
