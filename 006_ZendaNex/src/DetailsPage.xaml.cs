/*
 * A full-screen page that hosts an item-details view: OpenAsync builds the page, inserts the view
 * beneath the page's own controls and pushes it, without animation, onto the main navigation page.
 * Each bottom-bar button pops every stacked details page, and PoppedCommand broadcasts the closed
 * message once. Appearing and disappearing are passed on to the hosted view only while the app has
 * focus.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailsPage : ContentPage, INavigationPageCommands, IDetailsPage
    {
        View itemDetails;
        bool closing;
        readonly IAppContext appContextService = Host.Services.GetRequiredService<IAppContext>();

        public static async Task OpenAsync(View view)
        {
            var c = new DetailsPage
            {
                BindingContext = Xamarin.Forms.Application.Current.BindingContext
            };
            c.InsertChild(view);
            await Application.Current.MainPage.Navigation.PushAsync(c, false).ConfigureAwait(true);
        }

        async Task navigateAsync()
        {
            // Loops until the top page is no longer a DetailsPage, so details pages stacked on one
            // another all close.
            while (await CloseAsync().ConfigureAwait(true)) { }
        }

        public static async Task<bool> CloseAsync()
        {
            if (IsOpen)
            {
                await Application.Current.MainPage.Navigation.PopAsync(false).ConfigureAwait(true);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Assumes MainPage is a NavigationPage; otherwise the as-cast gives null and reading
        /// CurrentPage throws.
        /// </summary>
        public static bool IsOpen => (Application.Current.MainPage as NavigationPage).CurrentPage is DetailsPage;

        public DetailsPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            discoverButton.Clicked += delegate { navigateAsync(); };
            libraryButton.Clicked += delegate { navigateAsync(); };
            queueButton.Clicked += delegate { navigateAsync(); };
            notificationsButton.Clicked += delegate { navigateAsync(); };
            accountButton.Clicked += delegate { navigateAsync(); };
            PoppedCommand = new Command(() =>
            {
                if (!closing)
                {
                    // The flag makes the closed message go out at most once per page, even if the
                    // command runs again.
                    closing = true;
                    MessagingCenter.Instance.Send(this, "ZendaNex.DetailsPageClosed");
                }
            });
        }

        public System.Windows.Input.ICommand PoppedCommand { get; set; }

        public void InsertChild(View child)
        {
            // Index 0 puts the details view first in the grid, so later children such as the back
            // button draw above it. The casts below require the child to be an ItemDetailsView.
            mainGrid.Children.Insert(0, itemDetails = child);
            backButton.SetBinding(BaseButton.NextFocusRightProperty, new Binding("BackButtonNextFocusRightID", source: ((ItemDetailsView)itemDetails)));
            backButton.SetBinding(BaseButton.NextFocusDownProperty, new Binding("BackButtonNextFocusDownID", source: ((ItemDetailsView)itemDetails)));
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (appContextService.IsAppFocused)
                (itemDetails as IItemDetails)?.OnDisappearing();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (appContextService.IsAppFocused)
                (itemDetails as IItemDetails)?.OnAppearing();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true swallows the back press while the loading overlay is visible.
            if (IsLoading)
                return true;
            return base.OnBackButtonPressed();
        }

        public bool IsLoading => loadingGrid.IsVisible;
    }
}
