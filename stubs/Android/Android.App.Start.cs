// Stand-in for the Android.App members the start's services call: an activity's window focus (from
// resume to pause), dialog window features and the dialogs on screen, the UI mode manager.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
    public partial class Activity
    {
        /// <summary>True while the activity is resumed: its window has the focus.</summary>
        public bool HasWindowFocus { get; private set; }
    }

    public partial class Dialog
    {
        private static readonly List<Dialog> showing = new List<Dialog>();

        /// <summary>The dialogs on screen, the top one last (for the host to show them).</summary>
        public static IReadOnlyList<Dialog> Showing
        {
            get { lock (showing) return showing.ToArray(); }
        }

        private void track(bool shown)
        {
            lock (showing)
            {
                showing.Remove(this);
                if (shown)
                {
                    showing.Add(this);
                }
            }
        }

        /// <summary>The dialog's window takes any feature before it is shown.</summary>
        public bool RequestWindowFeature(int featureId) => !IsShowing;
    }

    public partial class AlertDialog
    {
        private string[] items;
        private Action<int> onItemClick;

        /// <summary>The dialog's list of choices (none when it has no list).</summary>
        public IReadOnlyList<string> Items => items ?? new string[0];

        /// <summary>Picks a choice of the list, as a user would: the dialog closes.</summary>
        public void ClickItem(int which)
        {
            onItemClick?.Invoke(which);
            Dismiss();
        }

        public partial class Builder
        {
            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.items = items;
                dialog.onItemClick = w => handler?.Invoke(dialog, new DialogClickEventArgs(w));
                return this;
            }
        }
    }

    /// <summary>The device's UI mode, from the context's configuration.</summary>
    public partial class UiModeManager : Java.Lang.Object
    {
        private readonly Context context;

        private UiModeManager(Context context) => this.context = context;

        public static UiModeManager FromContext(Context context) => context == null ? null : new UiModeManager(context);

        public Android.Content.Res.UiMode CurrentModeType => context.Resources.Configuration.UiMode & Android.Content.Res.UiMode.TypeMask;
    }
}
