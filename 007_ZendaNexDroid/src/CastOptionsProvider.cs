/*
 * Configures the Cast framework for this app. GetCastOptions builds media notification options
 * with four buttons, a 10-second skip step and MainActivity as the tap target. It wraps those in
 * media options and binds them to the receiver application id from GoogleCastConstants. No
 * additional session providers are offered.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Cast;
using Android.Gms.Cast.Framework;
using Android.Gms.Cast.Framework.Media;
using Android.Runtime;
using Java.Lang;
using System;

namespace ZendaNex.Droid {
    /* Ref on how to use this provider  */
    /* https://developers.google.com/cast/docs/android_sender_integrate#add_the_options_provider */

    public class CastOptionsProvider : Java.Lang.Object, IOptionsProvider {
        public CastOptionsProvider() {
        }

        /// <summary>
        /// The JNI constructor lets the Java side create or hand back the managed peer, with handle
        /// ownership given by transfer.
        /// </summary>
        public CastOptionsProvider(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) {
        }

        public IList<SessionProvider> GetAdditionalSessionProviders(Context appContext) {
            // Returning null adds no session providers beyond the framework's own.
            return null;
        }

        public CastOptions GetCastOptions(Context appContext) {
            var buttonActions = new List<string>();
            buttonActions.Add(MediaIntentReceiver.ActionRewind);
            buttonActions.Add(MediaIntentReceiver.ActionTogglePlayback);
            buttonActions.Add(MediaIntentReceiver.ActionForward);
            buttonActions.Add(MediaIntentReceiver.ActionStopCasting);

            // These are indices into buttonActions for the compact notification view: 1 is toggle
            // playback and 3 is stop casting.
            var compatButtonActionsIndicies = new int[] { 1, 3 };

            NotificationOptions notificationOptions;
            // The using block disposes each builder's Java peer once Build has produced the
            // options.
            using (var b = new NotificationOptions.Builder()) {
                // TimeSpan.FromSeconds(10) gives 10000 ms as the skip step for the rewind and
                // forward buttons.
                notificationOptions = b.SetActions(buttonActions, compatButtonActionsIndicies)
                    .SetSkipStepMs((long)TimeSpan.FromSeconds(10).TotalMilliseconds)
                    .SetTargetActivityClassName(Class.FromType(typeof(MainActivity)).Name)
                    .Build();
            }

            CastMediaOptions mediaOptions;
            using (var b = new CastMediaOptions.Builder()) {
                mediaOptions = b.SetNotificationOptions(notificationOptions).Build();
            }

            using (var b = new CastOptions.Builder()) {
                return b.SetReceiverApplicationId(GoogleCastConstants.Id)
                    .SetCastMediaOptions(mediaOptions)
                    .Build();
            }
        }
    }
}
