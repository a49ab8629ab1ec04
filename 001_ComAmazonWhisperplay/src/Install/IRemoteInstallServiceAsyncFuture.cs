/*
 * Extends Java's Future with GetAsync, which accepts a listener so the result can be received
 * through a callback instead of a blocking get; JavaTypeParameters records the Java generic
 * parameter T, which the C# interface does not carry.
 */
#pragma warning disable 1591

namespace Com.Amazon.Whisperplay.Install
{
	[global::Android.Runtime.Register ("com/amazon/whisperplay/install/RemoteInstallService$AsyncFuture", "", "Com.Amazon.Whisperplay.Install.IRemoteInstallServiceAsyncFutureInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] { "T" })]
	public interface IRemoteInstallServiceAsyncFuture : global::Java.Util.Concurrent.IFuture
	{

		// Unlike most parameters in these bindings, p0 has no nullable annotation.
		[global::Android.Runtime.Register ("getAsync", "(Lcom/amazon/whisperplay/install/RemoteInstallService$FutureListener;)V", "GetGetAsync_Lcom_amazon_whisperplay_install_RemoteInstallService_FutureListener_Handler:Com.Amazon.Whisperplay.Install.IRemoteInstallServiceAsyncFutureInvoker, AmazonFlingBindings.Droid")]
		void GetAsync (global::Com.Amazon.Whisperplay.Install.IRemoteInstallServiceFutureListener p0);
	}
}
#pragma warning restore 1591
