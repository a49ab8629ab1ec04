/*
 * Two static factories build matching centred white labels for subscriptions handled outside the
 * app: one formats the managing store, the other the partner name. Each resolves its text through
 * the templated parent's BindingContext.
 */
using Xamarin.Forms;

namespace ZendaNex
{
	public partial class SubscriptionView : ContentView
	{
		static object LoadWrongStoreErrorTemplate()
		{
			var label = new Label
			{
				TextColor = Color.White,
				HorizontalOptions = LayoutOptions.Center,
				HorizontalTextAlignment = TextAlignment.Center
			};
			label.SetDynamicResource(VisualElement.StyleProperty, "MediumFontLabel");
			// A TemplateBinding resolves the path from the control using this template, not the
			// label's own BindingContext, and inserts the store value into the format string.
			label.SetBinding(Label.TextProperty, new TemplateBinding("BindingContext.Account.UserInfo.Subscription.ManagingStore", stringFormat: StringResources.SubscriptionViewWrongStoreErrorMessageFormat));
			// Phones get half the spacing: 10 on every side instead of 20.
			label.Margin = new OnIdiom<Thickness>
			{
				Default = new Thickness(20.0, 20.0, 20.0, 20.0),
				Phone = new Thickness(10.0, 10.0, 10.0, 10.0)
			};
			return label;
		}

		static object LoadPartnerManagedTemplate()
		{
			var label = new Label
			{
				TextColor = Color.White,
				HorizontalOptions = LayoutOptions.Center,
				HorizontalTextAlignment = TextAlignment.Center
			};
			label.SetDynamicResource(VisualElement.StyleProperty, "MediumFontLabel");
			// The path resolves against the templated parent, and the partner name fills the
			// format string.
			label.SetBinding(Label.TextProperty, new TemplateBinding("BindingContext.Account.UserInfo.Partner.Name", stringFormat: StringResources.SubscriptionViewPartnerManagedMessageFormat));
			label.Margin = new OnIdiom<Thickness>
			{
				Default = new Thickness(20.0, 20.0, 20.0, 20.0),
				Phone = new Thickness(10.0, 10.0, 10.0, 10.0)
			};
			return label;
		}
	}
}
