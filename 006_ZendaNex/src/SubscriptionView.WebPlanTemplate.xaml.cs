/*
 * Builds the subscription action area for SubscriptionView in code: a column of round buttons,
 * shop cards and a cancel button, each hidden at first and shown by a trigger. Every binding
 * resolves against the templated parent, so each path starts from that control's BindingContext.
 * Most elements appear only while Account.UserInfo.SubscriptionEcommAction equals one specific
 * enum value. The cancel button instead appears while the subscription is neither terminated nor
 * terminal. Commands come from the account or products objects, with a SubscriptionUrlType passed
 * as the parameter where one is set.
 */
using ZendaNex.Model;
using Xamarin.Forms;

namespace ZendaNex
{
    public partial class SubscriptionView : ContentView
    {
        /// <summary>
        /// Most actions share this one command and differ only in the SubscriptionUrlType they pass
        /// as the parameter.
        /// </summary>
        private const string NavigateSubscriptionUrlPath = "BindingContext.Account.NavigateSubscriptionUrl";
        private const string SubscriptionEcommActionPath = "BindingContext.Account.UserInfo.SubscriptionEcommAction";

        /// <summary>
        /// Builds a new layout on each call, and the order of the Add calls is the vertical order
        /// on screen. The StartMyFreeTrial value shows two cards, the trial card and the
        /// see-all-plans card.
        /// </summary>
        private static View CreateSubscriptionActions()
        {
            var layout = new StackLayout();

            var seePlansButton = CreateActionButton(new RoundButton(), StringResources.SeePlansAction, NavigateSubscriptionUrlPath, SubscriptionUrlType.LearnMore);
            ShowWhenEcommAction(seePlansButton, UserSubscriptionEcommAction.SeePlans);
            layout.Children.Add(seePlansButton);

            var getPlanShop = new ShopControl();
            getPlanShop.SetValue(ShopControl.TitleProperty, StringResources.SubscriptionViewGetPlanTitle);
            getPlanShop.SetValue(ShopControl.DescriptionProperty, StringResources.SubscriptionViewGetPlanDescription);
            getPlanShop.SetValue(ShopControl.ButtonTitleProperty, StringResources.SeePlansAction);
            getPlanShop.SetValue(ShopControl.ImageSourceProperty, "iconShopCloudPlans.png");
            getPlanShop.SetBinding(ShopControl.CommandProperty, TemplatedBinding(NavigateSubscriptionUrlPath));
            getPlanShop.SetValue(ShopControl.CommandParameterProperty, SubscriptionUrlType.LearnMore);
            // Shop cards do not go through CreateActionButton, so they are hidden here. Without
            // this line they would stay visible whatever the ecomm action was, because the trigger
            // only ever sets IsVisible to true.
            getPlanShop.IsVisible = false;
            getPlanShop.Margin = ShopControlMargin();
            ShowWhenEcommAction(getPlanShop, UserSubscriptionEcommAction.SeePlansFancy);
            layout.Children.Add(getPlanShop);

            var tryPlanShop = new ShopControl();
            tryPlanShop.SetValue(ShopControl.TitleProperty, StringResources.SubscriptionViewTryAPlanTitle);
            tryPlanShop.SetValue(ShopControl.DescriptionProperty, StringResources.SubscriptionViewTryAPlanDescription);
            tryPlanShop.SetValue(ShopControl.ButtonTitleProperty, StringResources.StartFreeTrialAction);
            tryPlanShop.SetValue(ShopControl.ImageSourceProperty, "iconShopCloudTrial.png");
            // No CommandParameter is set for the trial card, so ShowTrial runs with the
            // parameter's default value.
            tryPlanShop.SetBinding(ShopControl.CommandProperty, TemplatedBinding("BindingContext.Products.ShowTrial"));
            tryPlanShop.IsVisible = false;
            tryPlanShop.ButtonColor = (Color)Application.Current.Resources["DarkButtonBackgroundColor"];
            tryPlanShop.Margin = ShopControlMargin();
            ShowWhenEcommAction(tryPlanShop, UserSubscriptionEcommAction.StartMyFreeTrial);
            layout.Children.Add(tryPlanShop);

            var seeAllPlansShop = new ShopControl();
            seeAllPlansShop.SetValue(ShopControl.TitleProperty, StringResources.SubscriptionViewSeeAllPlansTitle);
            // FreeStorageDaysText is inserted into the format resource, and the description
            // updates whenever that text changes on the bound object.
            seeAllPlansShop.SetBinding(ShopControl.DescriptionProperty, TemplatedBinding("BindingContext.Account.UserInfo.FreeStorageDaysText", StringResources.SubscriptionViewSeeAllPlansDescriptionFormat));
            seeAllPlansShop.SetValue(ShopControl.ButtonTitleProperty, StringResources.SeeAllPlansAction);
            seeAllPlansShop.SetValue(ShopControl.ImageSourceProperty, "iconShopCloudStorage.png");
            seeAllPlansShop.SetBinding(ShopControl.CommandProperty, TemplatedBinding(NavigateSubscriptionUrlPath));
            seeAllPlansShop.SetValue(ShopControl.CommandParameterProperty, SubscriptionUrlType.LearnMore);
            seeAllPlansShop.IsVisible = false;
            seeAllPlansShop.Margin = ShopControlMargin();
            // Uses the same action value as the trial card, so both cards appear together.
            ShowWhenEcommAction(seeAllPlansShop, UserSubscriptionEcommAction.StartMyFreeTrial);
            layout.Children.Add(seeAllPlansShop);

            var resumeButton = CreateActionButton(new RoundButton(), StringResources.ResumePlanAction, NavigateSubscriptionUrlPath, SubscriptionUrlType.Uncancel);
            ShowWhenEcommAction(resumeButton, UserSubscriptionEcommAction.Uncancel);
            layout.Children.Add(resumeButton);

            var restartButton = CreateActionButton(new RoundButton(), StringResources.RestartPlanAction, NavigateSubscriptionUrlPath, SubscriptionUrlType.Restart);
            ShowWhenEcommAction(restartButton, UserSubscriptionEcommAction.Restart);
            layout.Children.Add(restartButton);

            // The add-storage and upgrade buttons both pass Upgrade. They differ only in their
            // text and in the ecomm action value that shows them.
            var addStorageButton = CreateActionButton(new RoundButton(), StringResources.AddCloudStorageAction, NavigateSubscriptionUrlPath, SubscriptionUrlType.Upgrade);
            ShowWhenEcommAction(addStorageButton, UserSubscriptionEcommAction.AddStorage);
            layout.Children.Add(addStorageButton);

            var upgradeButton = CreateActionButton(new RoundButton(), StringResources.UpgradePlanAction, NavigateSubscriptionUrlPath, SubscriptionUrlType.Upgrade);
            ShowWhenEcommAction(upgradeButton, UserSubscriptionEcommAction.Upgrade);
            layout.Children.Add(upgradeButton);

            // Binds to Products.UpgradeTrial rather than the shared navigation command, but still
            // passes Purchase as the parameter.
            var startNowButton = CreateActionButton(new RoundButton(), StringResources.StartPlanNowAction, "BindingContext.Products.UpgradeTrial", SubscriptionUrlType.Purchase);
            ShowWhenEcommAction(startNowButton, UserSubscriptionEcommAction.StartMyPlanNow);
            layout.Children.Add(startNowButton);

            var cancelButton = CreateActionButton(new Button(), StringResources.CancelPlanAction, NavigateSubscriptionUrlPath, SubscriptionUrlType.Cancel);
            // Both conditions must hold for the setter to apply. If either value becomes true or
            // fails to resolve, the button falls back to the hidden state set by
            // CreateActionButton.
            var cancelTrigger = new MultiTrigger(typeof(Button));
            cancelTrigger.Conditions.Add(new BindingCondition
            {
                Binding = TemplatedBinding("BindingContext.Account.UserInfo.Subscription.Terminated"),
                Value = false
            });
            cancelTrigger.Conditions.Add(new BindingCondition
            {
                Binding = TemplatedBinding("BindingContext.Account.UserInfo.Subscription.IsTerminal"),
                Value = false
            });
            cancelTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            cancelButton.Triggers.Add(cancelTrigger);
            layout.Children.Add(cancelButton);

            return layout;
        }

        /// <summary>
        /// The generic type lets callers keep the concrete button type. The button starts hidden so
        /// that only the triggers added later can make it visible.
        /// </summary>
        private static T CreateActionButton<T>(T button, string text, string commandPath, SubscriptionUrlType urlType) where T : Button
        {
            button.IsVisible = false;
            button.Text = text;
            button.SetBinding(Button.CommandProperty, TemplatedBinding(commandPath));
            button.CommandParameter = urlType;
            return button;
        }

        private static void ShowWhenEcommAction(VisualElement element, UserSubscriptionEcommAction action)
        {
            // The trigger's target type is taken from the element's runtime type, because a
            // trigger has to match the type of the element it is attached to. When the value stops
            // matching, the setter is undone and the element is hidden again.
            var trigger = new DataTrigger(element.GetType())
            {
                Binding = TemplatedBinding(SubscriptionEcommActionPath),
                Value = action
            };
            trigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            element.Triggers.Add(trigger);
        }

        private static Binding TemplatedBinding(string path, string stringFormat = null)
        {
            // With TemplatedParent as the source, the path is resolved against the control hosting
            // the template rather than the element's own BindingContext. A null stringFormat
            // leaves the value unformatted.
            return new Binding(path, stringFormat: stringFormat, source: RelativeBindingSource.TemplatedParent);
        }

        private static Thickness ShopControlMargin()
        {
            // The OnIdiom value converts implicitly to Thickness. Phones get a 32-unit top margin
            // and every other idiom gets 40.
            return new OnIdiom<Thickness>
            {
                Default = new Thickness(0, 40, 0, 0),
                Phone = new Thickness(0, 32, 0, 0)
            };
        }
    }
}
