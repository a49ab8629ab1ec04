/*
 * A view that shows account details and, on Android TV, replaces the signed-in list with a grid
 * layout when it is built. RequestFocus uses the SignedIn value to send focus to the signed-in
 * download options or to the sign-in button.
 */
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountDetails : ContentView
    {
        /// <summary>
        /// This is resolved when the object is created, so a missing IDeviceInfo registration
        /// throws outside the constructor's try block.
        /// </summary>
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        public AccountDetails()
        {
            InitializeComponent();

            try
            {
                if (deviceInfoService.IsAndroidTV)
                {
                    // This runs after InitializeComponent because the named XAML elements exist
                    // only after that call.
                    mainGrid.Children.Remove(listViewSignedIn);
                    mainGrid.Children.Add(mainGridSignedIn);
                }
            }
            catch (System.Exception e)
            {
                // The error is only logged, so the view keeps its default layout.
                Logger.Log("ERROR: AccountDetails.AccountDetails: " + e.Message);
            }
        }
        #region Bindable prop's

        public bool SignedIn
        {
            get
            {
                return (bool)GetValue(SignedInProperty);
            }
        }
        #endregion

        public void RequestFocus(int timeout = 1000)
        {
            if (SignedIn)
                downloadOptionsSignedIn?.RequestFocus(timeout);
            else
                signInButton?.RequestFocus(timeout);
        }
    }
}
