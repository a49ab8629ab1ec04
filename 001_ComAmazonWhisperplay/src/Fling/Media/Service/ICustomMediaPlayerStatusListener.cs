/*
 * Declares the callback interface that a media player uses to report status changes;
 * onStatusChange passes a nullable MediaPlayerStatus together with a Java long, and
 * ICustomMediaPlayerStatusListenerInvoker wraps Java-side implementations.
 */
#pragma warning disable 1591

namespace Com.Amazon.Whisperplay.Fling.Media.Service
{
	[global::Android.Runtime.Register ("com/amazon/whisperplay/fling/media/service/CustomMediaPlayer$StatusListener", "", "Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerStatusListenerInvoker")]
	public interface ICustomMediaPlayerStatusListener : global::Android.Runtime.IJavaObject
	{

		[global::Android.Runtime.Register ("onStatusChange", "(Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus;J)V", "GetOnStatusChange_Lcom_amazon_whisperplay_fling_media_service_MediaPlayerStatus_JHandler:Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerStatusListenerInvoker, AmazonFlingBindings.Droid")]
		void OnStatusChange (global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus? p0, long p1);
	}
}
#pragma warning restore 1591
