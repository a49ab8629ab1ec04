/*
 * Declares two async loads of featured content items for the given available channels, in a plain
 * form and a WithExtras form.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ZendaNex.Model;

namespace ZendaNex
{
    public interface IFeaturedItemsService
    {
        Task<List<FeaturedContentItemEx>> GetFeaturedItemsAsync(IEnumerable<Channel> availableChannels);
        Task<List<FeaturedContentItemEx>> GetFeaturedItemsWithExtrasAsync(IEnumerable<Channel> availableChannels);
    }
}
