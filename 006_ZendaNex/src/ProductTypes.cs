/*
 * Holds one optional product type for consumables and one for subscriptions.
 */
namespace ZendaNex
{
    public class ProductTypes
    {
        public ProductType? Consumables { get; set; }
        public ProductType? Subscriptions { get; set; }
    }
}
