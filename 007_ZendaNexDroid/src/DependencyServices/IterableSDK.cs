/*
 * Keeps a nesting count of requests to pause the Iterable in-app message auto display. Display is
 * paused on the first disable and resumed only when every disable has been matched by an enable.
 * On Android TV the method does nothing.
 */
using System.Diagnostics.CodeAnalysis;
using Android.App;
using Android.Graphics;
using Android.Widget;
using Com.Iterable.Iterableapi;
using Newtonsoft.Json;
using static Com.Iterable.Iterableapi.IterableHelper;

namespace ZendaNex.Droid.DependencyServices
{
    public class IterableSDK : IIterableSDK
    {
        object lockObject = new object();
        /// <summary>
        /// Number of outstanding disable calls; it is changed only under lockObject.
        /// </summary>
        volatile int autoDisplayPausedCount = 0;
        public void SetInAppMessageAutoDisplay(bool enabled)
        {
            try
            {
                if (DeviceHelper.IsAndroidTV)
                    return;
                lock (lockObject)
                {
                    if (!enabled)
                    {
                        // Only the step from 0 to 1 pauses display. Example: two disables and then
                        // one enable leave the count at 1, so display stays paused.
                        if (++autoDisplayPausedCount == 1)
                        {
                            IterableApi.Instance.InAppManager.SetAutoDisplayPaused(true);
                        }
                    }
                    else
                    {
                        if (--autoDisplayPausedCount == 0)
                        {
                            IterableApi.Instance.InAppManager.SetAutoDisplayPaused(false);
                        }
                    }
                }
            }
            catch { }
        }
    }
}
