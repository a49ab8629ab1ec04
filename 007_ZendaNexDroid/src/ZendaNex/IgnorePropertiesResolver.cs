using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace ZendaNex.Utils
{
    /// <summary>
    /// Serialization contract that leaves out the properties of the given names.
    /// </summary>
    public class IgnorePropertiesResolver : DefaultContractResolver
    {
        private readonly HashSet<string> ignoredProperties;

        public IgnorePropertiesResolver(IEnumerable<string> propertyNames)
        {
            ignoredProperties = new HashSet<string>(propertyNames, StringComparer.Ordinal);
        }

        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            JsonProperty property = base.CreateProperty(member, memberSerialization);

            if (ignoredProperties.Contains(property.PropertyName))
            {
                property.ShouldSerialize = _ => false;
            }

            return property;
        }
    }
}
