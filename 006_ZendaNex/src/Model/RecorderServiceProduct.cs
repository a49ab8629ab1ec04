/*
 * A product as described by the recorder service's JSON, carrying the same pricing, trial and
 * subscription fields that Product uses.
 */
using Newtonsoft.Json;

namespace ZendaNex.Model
{
    public class RecorderServiceProduct
    {
        public string ExternalPID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int? Credits { get; set; }
        public string TrialPeriod { get; set; }
        public int? TrialCredits { get; set; }
        public string SubscriptionPeriod { get; set; }
        public int? SubscriptionCredits { get; set; }
        public long? SubscriptionStorageCapacity { get; set; }
        public double Price { get; set; }
        public string CurrencyCode { get; set; }
        public string LocalizedPrice { get; set; }
        public bool Default { get; set; }

        /// <summary>
        /// Copies the fields straight across: Name fills both Title and LocalizedTitle, Description
        /// fills both description fields, and Default becomes MostPopular. PriceUSD is not assigned
        /// and keeps its default of 0.
        /// </summary>
        public Product ToProduct()
        {
            return new Product()
            {
                ProductIdentifier = ExternalPID,
                Title = Name,
                LocalizedTitle = Name,
                Description = Description,
                LocalizedDescription = Description,
                Credits = Credits,
                TrialPeriod = TrialPeriod,
                TrialCredits = TrialCredits,
                SubscriptionPeriod = SubscriptionPeriod,
                SubscriptionCredits = SubscriptionCredits,
                SubscriptionStorageCapacity = SubscriptionStorageCapacity,
                MostPopular = Default,
                Price = Price,
                LocalizedPrice = LocalizedPrice,
                CurrencyCode = CurrencyCode
            };
        }
    }
}
