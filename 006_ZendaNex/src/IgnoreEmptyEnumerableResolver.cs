using System.Collections;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace ZendaNex
{
    /// <summary>
    /// Leaves out of the JSON every collection property (strings aside) that is empty, so
    /// receivers with a small metadata budget get only what is set.
    /// </summary>
    public class IgnoreEmptyEnumerableResolver : DefaultContractResolver
    {
        public static readonly IgnoreEmptyEnumerableResolver Instance = new IgnoreEmptyEnumerableResolver();

        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);
            if (property.PropertyType != typeof(string) && typeof(IEnumerable).IsAssignableFrom(property.PropertyType))
            {
                property.ShouldSerialize = instance =>
                {
                    var value = property.ValueProvider.GetValue(instance) as IEnumerable;
                    return value == null || value.GetEnumerator().MoveNext();
                };
            }

            return property;
        }
    }
}
