/*
 * Converts a value, usually a XAML string, to a target type. It tries, in order, a cached
 * converter, enum parsing, and a converter named by a Xamarin.Forms type's TypeConverterAttribute,
 * which is then cached. A double FontSize goes through FontSizeConverter; anything else uses
 * invariant-culture ChangeType.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex.Extensions
{
    public static class ValueConversionExtension
    {
        private static readonly Dictionary<System.Type, TypeConverter> _converter = new Dictionary<System.Type, TypeConverter>();
        private static readonly FontSizeConverter _fontSizeConverter = new FontSizeConverter();

        public static object ConvertTo(this object value, System.Type toType, BindableProperty bindableProperty)
        {
            TypeConverter c;

            if (_converter.TryGetValue(toType, out c))
            {
                // Every branch before the last casts value to string, so a non-string input
                // reaching one of them throws InvalidCastException.
                return c.ConvertFromInvariantString((string)value);
            }

            if (toType.IsEnum)
            {
                return System.Enum.Parse(toType, (string)value);
            }
            else if (toType.Namespace.StartsWith("Xamarin.Forms", System.StringComparison.Ordinal))
            {
                var attrib = toType.GetTypeInfo().GetCustomAttribute<TypeConverterAttribute>(true);
                if (attrib != null && attrib.ConverterTypeName != null)
                {
                    c = (TypeConverter)System.Activator.CreateInstance(System.Type.GetType(attrib.ConverterTypeName));
                    _converter.Add(toType, c);
                    return c.ConvertFromInvariantString((string)value);
                }
            }
            if (bindableProperty != null && toType == typeof(double) && bindableProperty.PropertyName.Equals("FontSize", System.StringComparison.Ordinal))
            {
                return _fontSizeConverter.ConvertFromInvariantString((string)value);
            }

            return System.Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
        }
    }
}
