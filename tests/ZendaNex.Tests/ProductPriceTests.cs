using Xunit;
using ZendaNex.Model;

namespace ZendaNex.Tests
{
    /// <summary>How the shop shows a plan's price with its period.</summary>
    public class ProductPriceTests
    {
        [Theory]
        [InlineData("$4.99", "1:M", "$4.99/month")]
        [InlineData("$9.99", "2:W", "$9.99 every 2 weeks")]
        [InlineData("$9.99", "", "$9.99")]
        public void APriceIsShownWithItsPeriod(string price, string period, string shown)
        {
            Assert.Equal(shown, Product.CombinePriceAndPeriod(price, period));
        }
    }
}
