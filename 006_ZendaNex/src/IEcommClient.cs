/*
 * Declares product lookups: a list of product IDs returns a collection, and a single ID returns
 * one product.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ZendaNex.Model;

namespace ZendaNex
{
    public interface IEcommClient
    {
        Task<RecorderServiceProductCollection> GetAsync(List<string> pids);
        Task<RecorderServiceProduct> GetAsync(string pid);
    }
}
