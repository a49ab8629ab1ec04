/*
 * Wraps a struct in a class, so all holders of one instance share Value.
 */
namespace ZendaNex
{
    public class ValueHolder<T> where T : struct
    {
        public T Value { get; set; }
    }
}
