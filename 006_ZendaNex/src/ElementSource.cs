/*
 * Markup extension returning the element named ElementName, searched from the XAML root object;
 * yields null without a root provider or an Element root.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [ContentProperty(nameof(ElementName))]
    public class ElementSource : IMarkupExtension
    {
        public string ElementName { get; set; } = null!;

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (!(serviceProvider.GetService(typeof(IRootObjectProvider)) is IRootObjectProvider provider))
                return null!;

            if (!(provider.RootObject is Element element))
                return null!;

            return element.FindByName<Element>(ElementName);
        }
    }
}
