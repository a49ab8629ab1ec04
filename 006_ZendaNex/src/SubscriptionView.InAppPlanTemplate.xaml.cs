/*
 * Builds in code a vertical stack of subscription purchase controls whose visibility is driven by
 * the templated parent's view model. Every control starts hidden and gets a trigger that reveals
 * it. Most use VisibleWhenAction, which compares the account's subscription action value with one
 * enum value, so the view model chooses the call to action by changing that single property. The
 * cancel button uses a multi-trigger over three subscription flags instead. Commands and the
 * see-all description also come through TemplateBindings, so every binding resolves against the
 * templated parent's BindingContext.
 */
using ZendaNex.Model;
using Xamarin.Forms;

namespace ZendaNex
{
	public partial class SubscriptionView : ContentView
	{
		private sealed partial class InAppPlansTemplate
		{
			/// <summary>
			/// Every VisibleWhenAction trigger binds to this one string path, so renaming the
			/// property on the model would stop all single-action controls from ever appearing,
			/// with no compile-time error.
			/// </summary>
			private const string SubscriptionActionPath = "BindingContext.Account.UserInfo.SubscriptionIAPAction";

			/// <summary>
			/// Returns a new StackLayout on each call, with the children stacked vertically in the
			/// order they are added below.
			/// </summary>
			internal object LoadDataTemplate()
			{
				var view = new StackLayout();

				var seePlansButton = new RoundButton();
				// The hidden base value matters because a DataTrigger's setter applies only while
				// its condition matches and reverts to this value otherwise; without it the button
				// would show for every action.
				seePlansButton.SetValue(VisualElement.IsVisibleProperty, false);
				seePlansButton.SetValue(Button.TextProperty, StringResources.SeePlansAction);
				seePlansButton.SetBinding(Button.CommandProperty, new TemplateBinding("BindingContext.Products.ShowSubscriptions"));
				seePlansButton.Triggers.Add(VisibleWhenAction(typeof(RoundButton), UserSubscriptionIAPAction.SeePlans));
				view.Children.Add(seePlansButton);

				var getPlanControl = new ShopControl();
				getPlanControl.SetValue(ShopControl.TitleProperty, StringResources.SubscriptionViewGetPlanTitle);
				getPlanControl.SetValue(ShopControl.DescriptionProperty, StringResources.SubscriptionViewGetPlanDescription);
				getPlanControl.SetValue(ShopControl.ButtonTitleProperty, StringResources.SeePlansAction);
				getPlanControl.SetValue(ShopControl.ImageSourceProperty, "iconShopCloudPlans.png");
				getPlanControl.SetBinding(ShopControl.CommandProperty, new TemplateBinding("BindingContext.Products.ShowSubscriptions"));
				getPlanControl.SetValue(VisualElement.IsVisibleProperty, false);
				getPlanControl.SetValue(View.MarginProperty, ShopMargin());
				getPlanControl.Triggers.Add(VisibleWhenAction(typeof(ShopControl), UserSubscriptionIAPAction.SeePlansFancy));
				view.Children.Add(getPlanControl);

				var tryPlanControl = new ShopControl();
				tryPlanControl.SetValue(ShopControl.TitleProperty, StringResources.SubscriptionViewTryAPlanTitle);
				tryPlanControl.SetValue(ShopControl.DescriptionProperty, StringResources.SubscriptionViewTryAPlanDescription);
				tryPlanControl.SetValue(ShopControl.ButtonTitleProperty, StringResources.StartFreeTrialAction);
				tryPlanControl.SetValue(ShopControl.ImageSourceProperty, "iconShopCloudTrial.png");
				tryPlanControl.SetBinding(ShopControl.CommandProperty, new TemplateBinding("BindingContext.Products.ShowTrial"));
				tryPlanControl.SetValue(VisualElement.IsVisibleProperty, false);
				// Only the trial control overrides its button color, and a dynamic resource
				// follows later changes to the DarkButtonBackgroundColor entry rather than copying
				// it once.
				tryPlanControl.SetDynamicResource(ShopControl.ButtonColorProperty, "DarkButtonBackgroundColor");
				tryPlanControl.SetValue(View.MarginProperty, ShopMargin());
				tryPlanControl.Triggers.Add(VisibleWhenAction(typeof(ShopControl), UserSubscriptionIAPAction.StartMyFreeTrial));
				view.Children.Add(tryPlanControl);

				var seeAllPlansControl = new ShopControl();
				seeAllPlansControl.SetValue(ShopControl.TitleProperty, StringResources.SubscriptionViewSeeAllPlansTitle);
				// The bound FreeStorageDaysText is passed through the localized format string
				// before it becomes the description, so the text updates whenever that property
				// changes.
				seeAllPlansControl.SetBinding(ShopControl.DescriptionProperty, new TemplateBinding("BindingContext.Account.UserInfo.FreeStorageDaysText", stringFormat: StringResources.SubscriptionViewSeeAllPlansDescriptionFormat));
				seeAllPlansControl.SetValue(ShopControl.ButtonTitleProperty, StringResources.SeeAllPlansAction);
				seeAllPlansControl.SetValue(ShopControl.ImageSourceProperty, "iconShopCloudStorage.png");
				seeAllPlansControl.SetBinding(ShopControl.CommandProperty, new TemplateBinding("BindingContext.Products.ShowSubscriptions"));
				seeAllPlansControl.SetValue(VisualElement.IsVisibleProperty, false);
				seeAllPlansControl.SetValue(View.MarginProperty, ShopMargin());
				// This control uses the same StartMyFreeTrial action as the trial control above,
				// so the two appear and disappear together.
				seeAllPlansControl.Triggers.Add(VisibleWhenAction(typeof(ShopControl), UserSubscriptionIAPAction.StartMyFreeTrial));
				view.Children.Add(seeAllPlansControl);

				var startPlanButton = new RoundButton();
				startPlanButton.SetValue(VisualElement.IsVisibleProperty, false);
				startPlanButton.SetValue(Button.TextProperty, StringResources.StartPlanNowAction);
				startPlanButton.SetBinding(Button.CommandProperty, new TemplateBinding("BindingContext.Products.UpgradeTrial"));
				startPlanButton.Triggers.Add(VisibleWhenAction(typeof(RoundButton), UserSubscriptionIAPAction.StartMyPlanNow));
				view.Children.Add(startPlanButton);

				var addStorageButton = new RoundButton();
				addStorageButton.SetValue(VisualElement.IsVisibleProperty, false);
				addStorageButton.SetValue(Button.TextProperty, StringResources.AddCloudStorageAction);
				addStorageButton.SetBinding(Button.CommandProperty, new TemplateBinding("BindingContext.Products.AddStorage"));
				addStorageButton.Triggers.Add(VisibleWhenAction(typeof(RoundButton), UserSubscriptionIAPAction.AddStorage));
				view.Children.Add(addStorageButton);

				var upgradeButton = new RoundButton();
				upgradeButton.SetValue(VisualElement.IsVisibleProperty, false);
				upgradeButton.SetValue(Button.TextProperty, StringResources.UpgradePlanAction);
				upgradeButton.SetBinding(Button.CommandProperty, new TemplateBinding("BindingContext.Products.Upgrade"));
				upgradeButton.Triggers.Add(VisibleWhenAction(typeof(RoundButton), UserSubscriptionIAPAction.Upgrade));
				view.Children.Add(upgradeButton);

				var cancelButton = new Button();
				cancelButton.SetValue(VisualElement.IsVisibleProperty, false);
				cancelButton.SetValue(Button.TextProperty, StringResources.CancelPlanAction);
				cancelButton.SetBinding(Button.CommandProperty, new TemplateBinding("BindingContext.Products.ManageSubscriptions"));
				// All three conditions must hold at once: the user has a subscription, and it is
				// neither terminated nor terminal. Because this check does not depend on the
				// action value, the cancel button can show alongside whichever action control is
				// visible.
				var cancelTrigger = new MultiTrigger(typeof(Button));
				cancelTrigger.Conditions.Add(new BindingCondition { Binding = new TemplateBinding("BindingContext.Account.UserInfo.HasSubscription"), Value = true });
				cancelTrigger.Conditions.Add(new BindingCondition { Binding = new TemplateBinding("BindingContext.Account.UserInfo.Subscription.Terminated"), Value = false });
				cancelTrigger.Conditions.Add(new BindingCondition { Binding = new TemplateBinding("BindingContext.Account.UserInfo.Subscription.IsTerminal"), Value = false });
				cancelTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
				cancelButton.Triggers.Add(cancelTrigger);
				view.Children.Add(cancelButton);

				return view;
			}

			/// <summary>
			/// OnIdiom converts implicitly to a Thickness chosen by device type: a top margin of 32
			/// on phones and 40 on every other idiom.
			/// </summary>
			private static Thickness ShopMargin()
			{
				return new OnIdiom<Thickness>
				{
					Default = new Thickness(0, 40, 0, 0),
					Phone = new Thickness(0, 32, 0, 0)
				};
			}

			/// <summary>
			/// The caller passes the type of the control the trigger is attached to. The trigger
			/// fires when the action bound through SubscriptionActionPath equals the given enum
			/// value.
			/// </summary>
			private static DataTrigger VisibleWhenAction(System.Type targetType, UserSubscriptionIAPAction action)
			{
				var trigger = new DataTrigger(targetType)
				{
					Binding = new TemplateBinding(SubscriptionActionPath),
					Value = action
				};
				// Only a "true" setter is added, so the hidden state outside the match comes from
				// each control's own base IsVisible value.
				trigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
				return trigger;
			}
		}
	}
}
