#pragma warning disable 1591

namespace Com.Amazon.Whisperplay.Fling.Media.Service
{
	/// <summary>
	/// Binds this interface to the Java type named in the first argument, and names
	/// ICustomMediaPlayerInvoker as the managed type that wraps Java objects implementing it; the
	/// signature argument is empty because a type has no JNI descriptor.
	/// </summary>
	[global::Android.Runtime.Register ("com/amazon/whisperplay/fling/media/service/CustomMediaPlayer", "", "Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerInvoker")]
	public interface ICustomMediaPlayer : global::Android.Runtime.IJavaObject
	{

		/// <summary>
		/// Nullable because a Java object reference may come back as null; the descriptor shows
		/// getStatus takes nothing and returns a MediaPlayerStatus.
		/// </summary>
		global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus? Status {
			[global::Android.Runtime.Register ("getStatus", "()Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus;", "GetGetStatusHandler:Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerInvoker, AmazonFlingBindings.Droid")]
			get;
		}


		/// <summary>
		/// The JNI descriptor "()J" means a Java long with no arguments, which is why the property
		/// is a 64-bit long.
		/// </summary>
		long Duration {
			[global::Android.Runtime.Register ("getDuration", "()J", "GetGetDurationHandler:Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerInvoker, AmazonFlingBindings.Droid")]
			get;
		}


		/// <summary>
		/// Built from two Java methods, isMute "()Z" for the getter and setMute "(Z)V" for the
		/// setter, each with its own connector handler.
		/// </summary>
		bool Mute {
			[global::Android.Runtime.Register ("isMute", "()Z", "GetIsMuteHandler:Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerInvoker, AmazonFlingBindings.Droid")]
			get;
			[global::Android.Runtime.Register ("setMute", "(Z)V", "GetSetMute_ZHandler:Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerInvoker, AmazonFlingBindings.Droid")]
			set;
		}


		global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerInfo? MediaInfo {
			[global::Android.Runtime.Register ("getMediaInfo", "()Lcom/amazon/whisperplay/fling/media/service/MediaPlayerInfo;", "GetGetMediaInfoHandler:Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerInvoker, AmazonFlingBindings.Droid")]
			get;
		}


		long Position {
			[global::Android.Runtime.Register ("getPosition", "()J", "GetGetPositionHandler:Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerInvoker, AmazonFlingBindings.Droid")]
			get;
		}


		/// <summary>
		/// Like Mute, the getter and setter map to two Java methods; "D" is a Java double, so
		/// values cross the boundary unchanged as double.
		/// </summary>
		double Volume {
			[global::Android.Runtime.Register ("getVolume", "()D", "GetGetVolumeHandler:Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerInvoker, AmazonFlingBindings.Droid")]
			get;
			[global::Android.Runtime.Register ("setVolume", "(D)V", "GetSetVolume_DHandler:Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerInvoker, AmazonFlingBindings.Droid")]
			set;
		}


		/// <summary>
		/// The connector strings tell the binding which Invoker handler to hook up when a managed
		/// class implements this interface and Java calls into it.
		/// </summary>
		[global::Android.Runtime.Register ("addStatusListener", "(Lcom/amazon/whisperplay/fling/media/service/CustomMediaPlayer$StatusListener;)V", "GetAddStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_Handler:Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		void AddStatusListener (global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerStatusListener? p0);

		[global::Android.Runtime.Register ("isMimeTypeSupported", "(Ljava/lang/String;)Z", "GetIsMimeTypeSupported_Ljava_lang_String_Handler:Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		bool IsMimeTypeSupported (string? p0);

		[global::Android.Runtime.Register ("pause", "()V", "GetPauseHandler:Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		void Pause ();

		[global::Android.Runtime.Register ("play", "()V", "GetPlayHandler:Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		void Play ();

		/// <summary>
		/// Takes the same listener type as AddStatusListener; the two are meant to be used as a
		/// pair.
		/// </summary>
		[global::Android.Runtime.Register ("removeStatusListener", "(Lcom/amazon/whisperplay/fling/media/service/CustomMediaPlayer$StatusListener;)V", "GetRemoveStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_Handler:Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		void RemoveStatusListener (global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerStatusListener? p0);

		/// <summary>
		/// The descriptor lists the seek-mode object first and the Java long second, matching the
		/// order of p0 and p1.
		/// </summary>
		[global::Android.Runtime.Register ("seek", "(Lcom/amazon/whisperplay/fling/media/service/CustomMediaPlayer$PlayerSeekMode;J)V", "GetSeek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_JHandler:Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		void Seek (global::Com.Amazon.Whisperplay.Fling.Media.Service.CustomMediaPlayerPlayerSeekMode p0, long p1);

		[global::Android.Runtime.Register ("sendCommand", "(Ljava/lang/String;)V", "GetSendCommand_Ljava_lang_String_Handler:Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		void SendCommand (string? p0);

		/// <summary>
		/// The descriptor "(Ljava/lang/String;Ljava/lang/String;ZZ)V" maps to two nullable strings
		/// and then two booleans, in that order.
		/// </summary>
		[global::Android.Runtime.Register ("setMediaSource", "(Ljava/lang/String;Ljava/lang/String;ZZ)V", "GetSetMediaSource_Ljava_lang_String_Ljava_lang_String_ZZHandler:Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		void SetMediaSource (string? p0, string? p1, bool p2, bool p3);

		[global::Android.Runtime.Register ("setPlayerStyle", "(Ljava/lang/String;)V", "GetSetPlayerStyle_Ljava_lang_String_Handler:Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		void SetPlayerStyle (string? p0);

		/// <summary>
		/// Takes a Java long ("J"), so the interval value is passed to Java as a 64-bit integer.
		/// </summary>
		[global::Android.Runtime.Register ("setPositionUpdateInterval", "(J)V", "GetSetPositionUpdateInterval_JHandler:Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		void SetPositionUpdateInterval (long p0);

		[global::Android.Runtime.Register ("stop", "()V", "GetStopHandler:Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		void Stop ();
	}
}
#pragma warning restore 1591
