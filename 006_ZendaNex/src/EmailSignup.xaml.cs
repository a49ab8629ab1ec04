/*
 * A compiled-XAML signup page that exposes one two-way bindable boolean flag for whether it runs
 * in a trial flow.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmailSignup : CustomNavigationPage
    {
        public EmailSignup()
        {
            InitializeComponent();
        }

        #region properties
        /// <summary>
        /// Defaults to false and has no change callback; two-way mode lets a binding source receive
        /// page-side changes.
        /// </summary>
        public static readonly BindableProperty IsTrialFlowProperty = BindableProperty.Create(nameof(IsTrialFlow), typeof(bool), typeof(EmailSignup), false, propertyChanged: null, defaultBindingMode: BindingMode.TwoWay);

        public bool IsTrialFlow
        {
            // The cast holds because the property is registered as bool.
            get => (bool)GetValue(IsTrialFlowProperty);
            set => SetValue(IsTrialFlowProperty, value);
        }
        #endregion
    }
}
