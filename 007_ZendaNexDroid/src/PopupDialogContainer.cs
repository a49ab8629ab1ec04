/*
 * Shows a Xamarin.Forms popup inside a full-screen, transparent Android dialog and reports the
 * popup's result when the dialog closes. Show wraps the popup in a PopupPage, gets or creates its
 * Android renderer and places the renderer in a PopupPageContainer, which becomes the dialog's
 * content. Close can be triggered by the popup's CloseRequest, by cancelling the dialog or by
 * Dispose. It tears down the page, container and renderer, passes popup.Result to the arguments
 * and raises Closed. Page, renderer and container are set together in Show and cleared together in
 * Close, so a repeated Show or Close does nothing, and the dialog can be shown again after
 * closing.
 */
using System;
using Android.App;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace ZendaNex.Droid
{
    class PopupDialogContainer : IDisposable
    {
        private readonly PopupArguments popupArguments;
        private readonly PopupBase popup;
        private Dialog dialog;
        private PopupPage page;
        private IVisualElementRenderer renderer;
        private PopupPageContainer container;

        public PopupBase Popup => popup;

        public event EventHandler Closed;

        public PopupDialogContainer(PopupArguments popupArguments)
        {
            this.popupArguments = popupArguments;
            popup = popupArguments.Popup;
            // The dialog is created once per container and reused on every Show. Touching outside
            // it cancels the dialog, which leads to Close.
            dialog = new Dialog(AppLaunchHelper.AppContext, ZendaNex.Droid.Common.Resource.Style.EmptyDialog);
            dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
            dialog.SetCanceledOnTouchOutside(true);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Close runs before the dialog is disposed, so the result is delivered and Closed is
        /// raised first. Setting dialog to null makes a second Dispose do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (dialog != null)
                {
                    Close();
                    dialog.Dispose();
                    dialog = null;
                }
            }
        }

        public void Show()
        {
            // Show returns early if any part of an earlier display still exists.
            if (page != null || renderer != null)
            {
                return;
            }

            if (container != null)
            {
                return;
            }

            // When the popup contains an Entry, the window pans for the soft keyboard, shows it,
            // and lays out full screen under the status bar.
            var fields = VisualTreeHelper.FindVisualChildren<Entry>(popup, popup);
            if (fields.Count > 0)
            {
                dialog.Window.SetSoftInputMode(SoftInput.AdjustPan | SoftInput.StateVisible);
                dialog.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen);
            }

            page = new PopupPage
            {
                Content = popup,
                BindingContext = popup.BindingContext,
                Parent = Xamarin.Forms.Application.Current.MainPage,
                BackgroundColor = popup?.BackgroundColor ?? Xamarin.Forms.Color.Transparent
            };

            var activity = Xamarin.Essentials.Platform.CurrentActivity;

            // An existing renderer is reused, and one is created with the current activity only
            // when the page has none.
            renderer = Xamarin.Forms.Platform.Android.Platform.GetRenderer(page);
            if (renderer == null)
            {
                renderer = Xamarin.Forms.Platform.Android.Platform.CreateRendererWithContext(page, activity);
                Xamarin.Forms.Platform.Android.Platform.SetRenderer(page, renderer);
            }

            renderer.Tracker.UpdateLayout();

            container = new PopupPageContainer(activity, renderer);
            container.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            dialog.SetContentView(container);

            popup.CloseRequest += CloseRequest;
            dialog.CancelEvent += Dialog_CancelEvent;

            using (var colorDrawable = new ColorDrawable(Android.Graphics.Color.Transparent))
            {
                dialog.Window.SetBackgroundDrawable(colorDrawable);
            }
            dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            dialog.Show();
        }

        /// <summary>
        /// Close returns early unless a display built by Show is still in place, which makes
        /// repeated close triggers harmless.
        /// </summary>
        public void Close()
        {
            if (page == null || renderer == null)
            {
                return;
            }
            if (container == null)
            {
                return;
            }

            dialog.Dismiss();
            dialog.CancelEvent -= Dialog_CancelEvent;
            popup.CloseRequest -= CloseRequest;

            page.Parent = null;
            page = null;
            container.Dispose();
            container = null;
            renderer.Dispose();
            renderer = null;

            // The result is delivered after teardown and before Closed is raised.
            popupArguments.SetResult(popup.Result);

            Closed?.Invoke(this, EventArgs.Empty);
        }

        private void Dialog_CancelEvent(object sender, EventArgs e)
        {
            Close();
        }

        private void CloseRequest(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows a dialog again after Hide without rebuilding its content. Does nothing after
        /// Dispose, because dialog is then null.
        /// </summary>
        public void ShowHidden()
        {
            dialog?.Show();
        }

        public void Hide()
        {
            dialog?.Hide();
        }
    }
}
