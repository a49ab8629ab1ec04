/*
 * Supplies a XAML property value chosen by the device's screen-size class, then converts it to the
 * target property's type. ProvideValue first works out the target property and its type. getValue
 * then picks the slot for the cached size class, or Default. The value goes through the user's
 * Converter if one is set, otherwise through the XAML value-converter service, otherwise through
 * an internal Xamarin.Forms conversion routine reached by reflection. Reflection handles are
 * resolved once in the static constructor, and the size class is computed once from the main
 * display and shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex.Extensions
{
    /// <summary>
    /// Default is the content property, so a value written as element content becomes the fallback
    /// for every size class left null.
    /// </summary>
    [ContentProperty(nameof(Default))]
    public class OnScreenSizeExtension : IMarkupExtension
    {
        /// <summary>
        /// Filled by the static constructor before any instance exists, and read only by
        /// ProvideValue when Converter is null.
        /// </summary>
        private static Type typeIValueConverterProvider;
        private static MethodInfo miIValueConverterProvider_Convert;
        private static Type typeTypeConversionExtensions;
        private static MethodInfo miTypeConversionExtensions_ConvertTo;

        /// <summary>
        /// CountOf is both the length of the values array and the result when the display fits no
        /// table row, which getValue turns into Default.
        /// </summary>
        private enum ScreenSize
        {
            ExtraSmall,
            Small,
            Medium,
            Large,
            ExtraLarge,
            CountOf
        }

        private sealed class ScreenInfo
        {
            public ScreenInfo(int width, int height, ScreenSize screenSize)
            {
                ScreenSize = screenSize;
                Width = width;
                Height = height;
            }

            public ScreenSize ScreenSize { get; set; }

            public int Width { get; }

            public int Height { get; }
        }

        /// <summary>
        /// Rows are checked in order and the first row whose width and height both cover the
        /// normalized display wins, so they must run from smallest to largest. The last row has
        /// width above height to match the long-side-first order used for non-phones.
        /// </summary>
        private static List<ScreenInfo> screenSizes = new List<ScreenInfo>
            {
                new ScreenInfo(480, 800, ScreenSize.ExtraSmall),
                new ScreenInfo(720, 1280, ScreenSize.Small),
                new ScreenInfo(828, 1792, ScreenSize.Medium),
                new ScreenInfo(1284, 2778, ScreenSize.Large),
                new ScreenInfo(1440, 3200, ScreenSize.ExtraLarge),
                new ScreenInfo(2732, 2048, ScreenSize.ExtraLarge),
            };

        /// <summary>
        /// Static, so the size class is computed on first use and reused by every instance
        /// afterward; rotation cannot change it because calcScreenSize sorts the sides.
        /// </summary>
        private static ScreenSize? deviceScreenSize;

        private object[] values = new object[(int)ScreenSize.CountOf];

        /// <summary>
        /// Looks up the converter-provider interface and the conversion helper by name in the
        /// assembly that defines IValueConverter. ConvertTo is chosen by its exact non-public
        /// static five-parameter signature, whose last parameter is a by-ref Exception.
        /// </summary>
        static OnScreenSizeExtension()
        {
            Assembly formsAssembly = typeof(IValueConverter).Assembly;

            typeIValueConverterProvider = formsAssembly.GetType("Xamarin.Forms.Xaml.IValueConverterProvider");
            miIValueConverterProvider_Convert = typeIValueConverterProvider.GetMethod("Convert");

            typeTypeConversionExtensions = formsAssembly.GetType("Xamarin.Forms.Xaml.TypeConversionExtensions");
            miTypeConversionExtensions_ConvertTo = typeTypeConversionExtensions.GetMethod(
                "ConvertTo",
                BindingFlags.NonPublic | BindingFlags.Static,
                null,
                new[] { typeof(object), typeof(Type), typeof(Func<MemberInfo>), typeof(IServiceProvider), typeof(Exception).MakeByRefType() },
                null);
        }

        /// <summary>
        /// Falls back to an empty XmlLineInfo, so thrown parse exceptions always carry a non-null
        /// position object.
        /// </summary>
        private static IXmlLineInfo getLineInfo(IServiceProvider serviceProvider)
        {
            return ((serviceProvider?.GetService(typeof(IXmlLineInfoProvider))) as IXmlLineInfoProvider)?.XmlLineInfo ?? new Xamarin.Forms.Xaml.XmlLineInfo();
        }

        public object Default { get; set; }

        public object ExtraSmall
        {
            get
            {
                return values[(int)ScreenSize.ExtraSmall];
            }
            set
            {
                values[(int)ScreenSize.ExtraSmall] = value;
            }
        }

        public object Small
        {
            get
            {
                return values[(int)ScreenSize.Small];
            }
            set
            {
                values[(int)ScreenSize.Small] = value;
            }
        }

        public object Medium
        {
            get
            {
                return values[(int)ScreenSize.Medium];
            }
            set
            {
                values[(int)ScreenSize.Medium] = value;
            }
        }

        public object Large
        {
            get
            {
                return values[(int)ScreenSize.Large];
            }
            set
            {
                values[(int)ScreenSize.Large] = value;
            }
        }

        public object ExtraLarge
        {
            get
            {
                return values[(int)ScreenSize.ExtraLarge];
            }
            set
            {
                values[(int)ScreenSize.ExtraLarge] = value;
            }
        }

        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            BindableProperty bp;
            PropertyInfo pi;

            var provideValueTarget = serviceProvider?.GetService<IProvideValueTarget>();
            if (provideValueTarget == null)
                return null;

            // Inside a style Setter, the Setter's Property names the property the value is finally
            // applied to, so its type, not the Setter's, drives conversion.
            if (provideValueTarget.TargetObject is Setter setter)
            {
                bp = setter.Property;
                pi = null;
            }
            else
            {
                bp = provideValueTarget.TargetProperty as BindableProperty;
                pi = provideValueTarget.TargetProperty as PropertyInfo;
            }

            // A bindable property's type wins over a CLR property's; if the target is neither,
            // there is no type to convert to and this throws.
            var propertyType = bp?.ReturnType ?? pi?.PropertyType ?? throw new InvalidOperationException("Cannot determine property to provide the value for.");

            var value = getValue();
            var typeInfo = propertyType.GetTypeInfo();
            // A null value for a value-type property yields that type's default, e.g. 0.0 for a
            // double or false for a bool, instead of passing null on.
            if (value == null && typeInfo.IsValueType)
            {
                // show default struct value
                return Activator.CreateInstance(propertyType);
            }

            if (Converter != null)
            {
                // A user converter replaces all built-in conversion and receives the chosen value
                // as is, possibly null for reference types.
                return Converter.Convert(value, propertyType, ConverterParameter, System.Globalization.CultureInfo.CurrentUICulture);
            }
            else
            {
                // The service gets a lazy member lookup: the CLR property if known, else a
                // property named like the bindable property, else a static
                // Get<Name>(BindableObject) accessor. Ambiguous matches become a
                // XamlParseException with line info.
                var ivcp = serviceProvider.GetService(typeIValueConverterProvider);
                if (ivcp != null)
                {
                    return miIValueConverterProvider_Convert.Invoke(
                        ivcp,
                        new object[]
                        {
                            value,
                            propertyType,
                            (Func<MemberInfo>)(() =>
                            {
                                if (pi != null)
                                    return pi;

                                MemberInfo memberInfo = null;
                                try
                                {
                                    memberInfo = bp.DeclaringType.GetRuntimeProperty(bp.PropertyName);
                                }
                                catch (AmbiguousMatchException e)
                                {
                                    throw new XamlParseException($"Multiple properties with name '{bp.DeclaringType}.{bp.PropertyName}' found.", getLineInfo(serviceProvider), e);
                                }

                                if (memberInfo != null)
                                    return memberInfo;

                                try
                                {
                                    return bp.DeclaringType.GetRuntimeMethod("Get" + bp.PropertyName, new[] { typeof(BindableObject) });
                                }
                                catch (AmbiguousMatchException e)
                                {
                                    throw new XamlParseException($"Multiple methods with name '{bp.DeclaringType}.Get{bp.PropertyName}' found.", getLineInfo(serviceProvider), e);
                                }
                            }),
                            serviceProvider
                        });
                }
                else
                {
                    // The member lookup here yields only the CLR property, which is null on the
                    // bindable-property path. Failure is reported through the by-ref Exception,
                    // which reflection writes back into slot 4 of this array.
                    object[] ctparams = { value, propertyType, (Func<MemberInfo>)(() => pi), serviceProvider, null };
                    var ret = miTypeConversionExtensions_ConvertTo.Invoke(null, ctparams);
                    //out params are copied back after the call
                    var exception = (Exception)ctparams[4];
                    if (exception != null)
                        throw exception;
                    return ret;
                }
            }
        }

        private object getValue()
        {
            var size = getScreenSize();
            // If no table row fit, only Default applies; otherwise a null slot for the matched
            // class also falls back to Default.
            if (size < ScreenSize.CountOf)
            {
                return values[(int)size] ?? Default;
            }

            return Default;
        }

        private ScreenSize getScreenSize()
        {
            if (deviceScreenSize == null)
            {
                deviceScreenSize = calcScreenSize();
            }

            return deviceScreenSize.Value;
        }
        /// <summary>
        /// Phones test the short side against row width and the long side against row height; other
        /// idioms swap them. Example: a 1080x2340 phone fails the first three rows and fits Large
        /// (1284x2778), while a 2048x2732 tablet becomes 2732x2048 and fits only the last row.
        /// </summary>
        private static ScreenSize calcScreenSize()
        {
			var displayInfo = DeviceDisplay.MainDisplayInfo;

			var width = Math.Min(displayInfo.Width, displayInfo.Height);
			var height = Math.Max(displayInfo.Width, displayInfo.Height);

            // on devices other than phones, the screen size is based on the largest side of the resolution
            if (DeviceInfo.Idiom != DeviceIdiom.Phone)
            {
                width = Math.Max(displayInfo.Width, displayInfo.Height);
                height = Math.Min(displayInfo.Width, displayInfo.Height);
            }

            foreach (var ssInfo in screenSizes)
            {
                if (width <= ssInfo.Width && height <= ssInfo.Height)
                {
                    return ssInfo.ScreenSize;
                }
            }

            return ScreenSize.CountOf;
        }
    }
}
