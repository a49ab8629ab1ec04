/*
 * Looks up information on a redeem code, or redeems it, for one partner and variant.
 */
using ZendaNex.Model;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IRedeemClient
    {
        Task<RestRequestResponse> GetRedeemCodeInfoAsync(long partnerID, long variantID, string code);
        Task<RestRequestResponse> RedeemCodeAsync(long partnerID, long variantID, string code);
    }
}
