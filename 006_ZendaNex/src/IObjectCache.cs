/*
 * String-keyed cache of reference-type values, with add, remove, indexed lookup and clear.
 */
namespace ZendaNex
{
    public interface IObjectCache<TValue> where TValue : class
    {
        void Add(string key, TValue value);
        void Remove(string key);
        TValue this[string key] { get; }
        void Clear();
    }
}
