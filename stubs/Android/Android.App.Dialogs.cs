// Stand-in for the dialogs Android shows in front of the activity: the ones shown and not yet dismissed, for the host to show and press.
using System.Collections.Generic;
using System.Linq;

namespace Android.App
{
    public partial class Dialog
    {
        private static readonly List<Dialog> showing = new List<Dialog>();

        /// <summary>The dialogs shown and not dismissed or hidden, the one in front last.</summary>
        public static IReadOnlyList<Dialog> Showing
        {
            get
            {
                lock (showing)
                {
                    return showing.ToList();
                }
            }
        }

        private void setShowing(bool shown)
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
    }
}
