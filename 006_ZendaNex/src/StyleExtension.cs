/*
 * Markup extension that resolves a XAML type name and returns the app-level Style stored under
 * that type's full name.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
	[ContentProperty(nameof(Type))]
	public class StyleExtension : IMarkupExtension
	{
		public string Type { get; set; } = null!;

		public object ProvideValue(IServiceProvider serviceProvider)
		{
			if (!(serviceProvider.GetService(typeof(IXamlTypeResolver)) is IXamlTypeResolver resolver))
				return null!;

			var type = resolver.Resolve(Type);

			// A non-Style resource yields null.
			return App.Current!.Resources[type.FullName] as Style;
		}
	}
}
