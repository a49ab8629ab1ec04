/*
 * Shows Android alert dialogs built with AlertDialog.Builder on the app context, either as a
 * fire-and-forget dialog with one dismiss button or as an awaitable dialog with accept and cancel
 * buttons. The awaitable path wires a Java click listener to a TaskCompletionSource, so the button
 * the user presses completes the returned task. On Android TV, as reported by the injected device
 * info service, focus is moved onto a dialog button so the remote can act on it at once. The
 * shorter async overloads all funnel into the colour-aware overload.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Widget;
using AndroidX.Core.Content;
using Java.Lang;
using ZendaNex.Droid.Common;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace ZendaNex.Droid
{
    public class AlertView : IAlertView
    {
        readonly IDeviceInfo deviceInfoService;

        public AlertView(IDeviceInfo deviceInfoService)
        {
            this.deviceInfoService = deviceInfoService;
        }

        public void ShowAlert(string title, string message, string cancel)
        {
            using (var builder = new AlertDialog.Builder(AppLaunchHelper.AppContext))
            {
                builder.SetTitle(!string.IsNullOrWhiteSpace(title) ? title : string.Empty);
                // A null listener means the negative button only dismisses the dialog, with
                // nothing reported back to the caller.
                builder.SetNegativeButton(!string.IsNullOrWhiteSpace(cancel) ? cancel : string.Empty, (IDialogInterfaceOnClickListener)null);
                builder.SetMessage(message);
                var alert = builder.Show();
                // Focus is moved only on TV and only when a non-blank cancel label was supplied.
                if (deviceInfoService.IsAndroidTV && alert != null && !string.IsNullOrWhiteSpace(cancel))
                {
                    var button = alert.GetButton((int)DialogButtonType.Negative);
                    if (button is null)
                    {
                        return;
                    }
                    button.RequestFocus();
                }
            }
        }

        public async System.Threading.Tasks.Task<bool> ShowAlertAsync(string title, string message, string accept, string cancel, Page page)
        {
            return await ShowAlertAsync(title, message, accept, null, cancel, page).ConfigureAwait(true);
        }

        public async System.Threading.Tasks.Task<bool> ShowAlertAsync(string title, string message, string accept, Color? acceptColor, string cancel, Page page)
        {
            var taskCompletionSource = new System.Threading.Tasks.TaskCompletionSource<bool>();
            using (var listener = new CustomDialogInterfaceOnClickListener((which) =>
            {
                // Any button other than negative yields true, so positive gives true and negative
                // gives false; TrySetResult keeps a second click from throwing on an already
                // completed task.
                taskCompletionSource.TrySetResult(which != (int)DialogButtonType.Negative);
            }))
            using (var builder = new AlertDialog.Builder(AppLaunchHelper.AppContext))
            {
                builder.SetTitle(!string.IsNullOrWhiteSpace(title) ? title : string.Empty);
                builder.SetPositiveButton(!string.IsNullOrWhiteSpace(accept) ? accept : string.Empty, listener);
                builder.SetNegativeButton(!string.IsNullOrWhiteSpace(cancel) ? cancel : string.Empty, listener);
                builder.SetMessage(message);
                // The task completes only through the button listener, so the dialog is made
                // non-cancelable to stop back or outside taps from closing it without a result.
                builder.SetCancelable(false);

                using (var alertDialog = builder.Show())
                {
                    if (deviceInfoService.IsAndroidTV)
                    {
                        Android.Widget.Button button = null;
                        // On TV the accept button gets focus when it has a label, otherwise the
                        // cancel button does.
                        if (!string.IsNullOrWhiteSpace(accept))
                        {
                            button = alertDialog.GetButton((int)DialogButtonType.Positive);
                        }
                        else if (!string.IsNullOrWhiteSpace(cancel))
                        {
                            button = alertDialog.GetButton((int)DialogButtonType.Negative);
                        }
                        button?.RequestFocus();
                    }

                    if (acceptColor != null)
                    {
                        var alertButton = alertDialog.GetButton((int)DialogButtonType.Positive);
                        alertButton.SetTextColor(acceptColor.Value.ToAndroid());
                    }
                    // The awaits sit inside the using blocks, so the dialog, builder and listener
                    // are disposed only after a button click completes the task.
                    return await taskCompletionSource.Task.ConfigureAwait(false);
                }
            }
        }

        public System.Threading.Tasks.Task ShowAlertAsync(string title, string message, string cancel, Page page = null)
        {
            // Passes a blank accept label, which on TV sends focus to the cancel button; the bool
            // result is dropped because the return type is a plain Task.
            return ShowAlertAsync(title, message, string.Empty, cancel, page);
        }

        /// <summary>
        /// Bridges the Java click callback to a managed delegate that receives the button id.
        /// </summary>
        class CustomDialogInterfaceOnClickListener : Java.Lang.Object, IDialogInterfaceOnClickListener
        {
            readonly Action<int> onClick;

            /// <summary>
            /// Handle-based constructor for the Java binding runtime; it leaves onClick null, which
            /// is why OnClick invokes it with a null check.
            /// </summary>
            public CustomDialogInterfaceOnClickListener(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
            {
            }

            public CustomDialogInterfaceOnClickListener(Action<int> onClick)
            {
                this.onClick = onClick;
            }

            public void OnClick(IDialogInterface dialog, int which)
            {
                this.onClick?.Invoke(which);
            }
        }
    }
}
