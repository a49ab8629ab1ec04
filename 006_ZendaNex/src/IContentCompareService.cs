/*
 * Declares one async check that compares a recording with a content item and returns a bool, with
 * an optional browse path.
 */
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IContentCompareService
    {
        Task<bool> UpdateItemsIfNeededAndCheckEqualityAsync(Model.RecordingItem mediaItem, Model.ContentItemEx item, string itemBrowsePath = null);
    }
}
