using ZendaNex.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SubscriptionView : ContentView
    {
        public SubscriptionView()
        {
            // Builds the XAML-defined children; named elements stay null until this runs.
            InitializeComponent();

            // The plan controls of whoever sells or manages the user's plan, chosen as the shop and
            // the plans link choose: the in-app ones where this device's store sells new plans (and
            // can) or manages the plan, the web's where the web does, a message where another
            // device's store or a partner manages it. A later trigger wins.
            var inApp = new ControlTemplate(() => new InAppPlansTemplate().LoadDataTemplate());
            var web = new ControlTemplate(CreateSubscriptionActions);
            plans.ControlTemplate = web;
            plans.Triggers.Add(new MultiTrigger(typeof(TemplatedView))
            {
                Conditions =
                {
                    new BindingCondition { Binding = new Binding("Account.UserInfo.NewSubscriptionsAreThisDeviceManaged"), Value = true },
                    new BindingCondition { Binding = new Binding("Products.CanMakeSubscriptions"), Value = true }
                },
                Setters = { new Setter { Property = TemplatedView.ControlTemplateProperty, Value = inApp } }
            });
            void use(string path, ControlTemplate template) => plans.Triggers.Add(new DataTrigger(typeof(TemplatedView))
            {
                Binding = new Binding("Account.UserInfo.Subscription." + path),
                Value = true,
                Setters = { new Setter { Property = TemplatedView.ControlTemplateProperty, Value = template } }
            });
            use(nameof(Subscription.IsECommManaged), web);
            use(nameof(Subscription.IsThisDeviceManaged), inApp);
            use(nameof(Subscription.IsOtherDeviceManaged), new ControlTemplate(LoadWrongStoreErrorTemplate));
            use(nameof(Subscription.PartnerManaged), new ControlTemplate(LoadPartnerManagedTemplate));
        }
    }
}
