/*
 * Fetches the special-offer configuration for one numeric offer ID asynchronously.
 */
using ZendaNex.Model;
using System.Threading.Tasks;

namespace ZendaNex
{
	public interface IOfferClient
	{
		Task<SpecialOfferConfig> GetAsync(long offerID);
	}
}
