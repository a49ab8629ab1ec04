/*
 * Counts outstanding requests to pause Iterable in-app message auto display, so nested
 * disable/enable calls from several callers pause the SDK on the first disable and resume it only
 * once every disable is matched. Android TV ignores these calls.
 */
using System;
using Com.Iterable.Iterableapi;

namespace ZendaNex.Droid
{
    public class IterablePlatformSDK : IIterablePlatformSDK
    {
        private volatile int autoDisplayPausedCount = 0;
        private readonly Object lockObject = new object();

        public void SetInAppMessageAutoDisplay(Boolean enabled)
        {
            try
            {
                if (DeviceHelper.IsAndroidTV)
                {
                    return;
                }

                lock (lockObject)
                {
                    if (!enabled)
                    {
                        // Example: two disables raise the count to 2 but call
                        // SetAutoDisplayPaused(true) only once. The first enable leaves it paused
                        // at 1, and the second resumes at 0. An enable with no earlier disable
                        // takes the count below zero and makes no SDK call.
                        ++autoDisplayPausedCount;
                        if (autoDisplayPausedCount == 1)
                        {
                            IterableApi.Instance.InAppManager.SetAutoDisplayPaused(true);
                        }
                    }
                    else
                    {
                        --autoDisplayPausedCount;
                        if (autoDisplayPausedCount == 0)
                        {
                            IterableApi.Instance.InAppManager.SetAutoDisplayPaused(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(String.Format("WARNING: IterablePlatformSDK.SetInAppMessageAutoDisplay({0}) failed - ",
                           enabled) + ex);
            }
        }
    }
}
