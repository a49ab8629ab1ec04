/*
 * Shifts this sliding view's back button and blocks taps on its list, breadcrumbs and dropdown
 * while the on-screen keyboard is shown, driven by a keyboard helper's Changing and Changed
 * events. It also scrolls the breadcrumbs when the record-all button's visibility changes, and
 * scrolls the list to items sent through MessagingCenter.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using ZendaNex.Model;
using ZendaNex.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Discover : SlidingContentView
    {
        /// <summary>
        /// Resolved in the field initializer, before the constructor body runs; GetRequiredService
        /// throws if no IKeyboardHelper is registered.
        /// </summary>
        private readonly IKeyboardHelper keyboardHelperService = Host.Services.GetRequiredService<IKeyboardHelper>();

        public Discover()
        {
            InitializeComponent();
            initializeSearch();

            keyboardHelperService.Changing += KeyboardHelperService_KeyboardChanging;
            keyboardHelperService.Changed += KeyboardHelperService_KeyboardChanged;

            recordAllButton.PropertyChanged += (sender, e) =>
            {
                // scroll the breadcrumbs to the end
                if (e?.PropertyName == IsVisibleProperty.PropertyName) breadcrumbsScrollView.ScrollToEndAsync("EndHorizontal, True").LogExceptions();
            };

            // A null item is ignored; any other item is centred in the list without animation.
            MessagingCenter.Subscribe<object, object>(this, "ZendaNex.PreviousContentItemSelected", (s, item) =>
            {
                if (item != null)
                {
                    mainListView.ScrollTo(item, ScrollToPosition.Center, false, "Discover");
                }
            });
        }

        private void KeyboardHelperService_KeyboardChanged(object sender, KeyboardHelperEventArgs e)
        {
            // The chained assignment gives all three the same value: when the keyboard is visible,
            // each of them ignores touches.
            breadcrumbsScrollView.InputTransparent = dropdownBtn.InputTransparent = mainListView.InputTransparent = e.Visible;
        }

        /// <summary>
        /// Each Changing event sets the back button to the offset needed while the keyboard
        /// stays visible; hiding resets it to zero.
        /// </summary>
        private void KeyboardHelperService_KeyboardChanging(object sender, KeyboardHelperEventArgs e)
        {
            if (e.Visible)
                backButton.TranslationY = e.NeededOffset;
            else
                backButton.TranslationY = 0;
        }
    }
}
