/*
 * Reports whether the current activity's window has focus, closes its last context menu when it
 * supports that, and relays ActionDone events raised through RaiseActionDone.
 */
namespace ZendaNex.Droid
{
    using System;
    using Xamarin.Essentials;

    public class ApplicationContext : IAppContext
    {
        public bool IsAppFocused
        {
            get
            {
                var activity = Platform.CurrentActivity;

                if (activity is null)
                {
                    // Having no current activity counts as unfocused.
                    return false;
                }

                return activity.HasWindowFocus;
            }
        }

        public event EventHandler ActionDone;

        public void CloseContextMenu()
        {
            // Does nothing unless the current activity implements IAppContextAware.
            if (Platform.CurrentActivity is IAppContextAware awareActivity)
            {
                awareActivity.CloseLastContextMenu();
            }
        }

        public void RaiseActionDone(object sender, EventArgs args)
        {
            ActionDone?.Invoke(sender, args);
        }

    }
}
