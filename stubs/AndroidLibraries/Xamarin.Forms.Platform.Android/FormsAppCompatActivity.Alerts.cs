// Stand-in for Xamarin.Forms.Platform.Android's alerts: the pages it shows are platform-enabled,
// and a page's DisplayAlert and DisplayActionSheet become Android alert dialogs, whose choice
// completes the call.
using System.Collections.Generic;
using System.Linq;
using Android.App;

namespace Xamarin.Forms.Platform.Android
{
    public partial class FormsAppCompatActivity
    {
        private bool alertsSubscribed;

        private void subscribeAlerts()
        {
            if (alertsSubscribed)
            {
                return;
            }
            alertsSubscribed = true;
            MessagingCenter.Subscribe<Page, Xamarin.Forms.Internals.AlertArguments>(this, Page.AlertSignalName, (page, arguments) => showAlert(arguments));
            MessagingCenter.Subscribe<Page, Xamarin.Forms.Internals.ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, arguments) => showActionSheet(arguments));
        }

        /// <summary>
        /// Forms holds a page's alerts back until the platform has enabled the page: the main page,
        /// the pages pushed on it and the modal pages.
        /// </summary>
        private void enablePages()
        {
            enablePage(application.MainPage);
            application.DescendantAdded += (s, e) => enablePage(e.Element as Page);
            application.ModalPushing += (s, e) => enablePage(e.Modal);
        }

        private static void enablePage(Page page)
        {
            if (page != null)
            {
                page.IsPlatformEnabled = true;
            }
        }

        private void showAlert(Xamarin.Forms.Internals.AlertArguments arguments)
        {
            var builder = new AlertDialog.Builder(this);
            builder.SetTitle(arguments.Title);
            builder.SetMessage(arguments.Message);
            if (arguments.Accept != null)
            {
                builder.SetPositiveButton(arguments.Accept, (s, e) => arguments.SetResult(true));
            }
            builder.SetNegativeButton(arguments.Cancel, (s, e) => arguments.SetResult(false));
            var dialog = builder.Create();
            dialog.CancelEvent += (s, e) => arguments.SetResult(false);
            dialog.Show();
        }

        private void showActionSheet(Xamarin.Forms.Internals.ActionSheetArguments arguments)
        {
            var choices = new List<string>();
            if (arguments.Destruction != null)
            {
                choices.Add(arguments.Destruction);
            }
            choices.AddRange(arguments.Buttons?.Where(b => b != null) ?? Enumerable.Empty<string>());
            var builder = new AlertDialog.Builder(this);
            builder.SetTitle(arguments.Title);
            builder.SetItems(choices.ToArray(), (s, e) => arguments.SetResult(choices[e.Which]));
            if (arguments.Cancel != null)
            {
                builder.SetNegativeButton(arguments.Cancel, (s, e) => arguments.SetResult(arguments.Cancel));
            }
            var dialog = builder.Create();
            dialog.CancelEvent += (s, e) => arguments.SetResult(arguments.Cancel);
            dialog.Show();
        }
    }
}
