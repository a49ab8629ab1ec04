/*
 * Declares two bindable properties on the page and builds the control templates that host each
 * section's layout. Each template factory creates a new layout and passes the templated parent's
 * BindingContext through to it. The library template also pushes its focus request out to
 * mainPage. A change to SelectedLayout closes any open context menu before the value is stored,
 * then calls AddMissingLayout with the new item.
 */
using Prism;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZendaNex.Model;
using ZendaNex.ViewModel;

namespace ZendaNex
{
    public partial class Main : ContentPage
    {
        /// <summary>
        /// Starts at CloudItem.None. Changes flow one way, from source to page.
        /// </summary>
        public static readonly BindableProperty SelectedLayoutProperty = BindableProperty.Create(
            propertyName: nameof(SelectedLayout),
            returnType: typeof(CloudItem),
            defaultBindingMode: BindingMode.OneWay,
            defaultValue: CloudItem.None,
            declaringType: typeof(Main),
            propertyChanged: (bindable, oldValue, newValue) => ((Main) bindable).AddMissingLayout((CloudItem) newValue),
            propertyChanging: (bindable, oldValue, newValue) =>
            {
                // propertyChanging runs before the new value is stored, so the context menu is
                // closed before AddMissingLayout sees the new item.
                var appContextService = ((Main) bindable).appContextService;
                appContextService.CloseContextMenu();
            });

        /// <summary>
        /// Has no default value, so it stays null until something binds it.
        /// </summary>
        public static readonly BindableProperty BackPressedCommandProperty = BindableProperty.Create(
            propertyName: nameof(BackPressedCommand),
            returnType: typeof(ICommand),
            defaultBindingMode: BindingMode.OneWay,
            declaringType: typeof(Main));

        private ControlTemplate CreateDiscoverControlTemplate()
        {
            // The factory lambda runs each time the template is applied, so every use gets its own
            // layout instance.
            return new ControlTemplate(() =>
            {
                var layout = new DiscoverLayout();
                layout.SetBinding(BindingContextProperty, new TemplateBinding("BindingContext"));
                return layout;
            });
        }

        private ControlTemplate CreateQueueControlTemplate()
        {
            return new ControlTemplate(() =>
            {
                var layout = new QueueLayout();
                layout.SetBinding(BindingContextProperty, new TemplateBinding("BindingContext"));
                return layout;
            });
        }

        private ControlTemplate CreateLibraryControlTemplate()
        {
            return new ControlTemplate(() =>
            {
                var layout = new LibraryLayout();
                layout.SetBinding(BindingContextProperty, new TemplateBinding("BindingContext"));
                // OneWayToSource sends the layout's RequestFocus value out to mainPage's
                // LibraryRequestFocus, and never back.
                layout.SetBinding(LibraryLayout.RequestFocusProperty, new Binding("LibraryRequestFocus", BindingMode.OneWayToSource, source: mainPage));
                return layout;
            });
        }

        private ControlTemplate CreateAccountControlTemplate()
        {
            return new ControlTemplate(() =>
            {
                var layout = new AccountLayout();
                layout.SetBinding(BindingContextProperty, new TemplateBinding("BindingContext"));
                return layout;
            });
        }

        private ControlTemplate CreateShopControlTemplate()
        {
            return new ControlTemplate(() =>
            {
                var layout = new ShopLayout();
                layout.SetBinding(BindingContextProperty, new TemplateBinding("BindingContext"));
                return layout;
            });
        }
    }
}
