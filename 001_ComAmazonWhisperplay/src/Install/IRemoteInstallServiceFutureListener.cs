/*
 * Declares the listener handed to GetAsync, whose FutureIsNow method gets a plain IFuture; since T
 * is recorded only as Java metadata, the result comes back untyped through IFuture.
 */
#pragma warning disable 1591

namespace Com.Amazon.Whisperplay.Install
{
	[global::Android.Runtime.Register ("com/amazon/whisperplay/install/RemoteInstallService$FutureListener", "", "Com.Amazon.Whisperplay.Install.IRemoteInstallServiceFutureListenerInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] { "T" })]
	public interface IRemoteInstallServiceFutureListener : global::Android.Runtime.IJavaObject
	{

		[global::Android.Runtime.Register ("futureIsNow", "(Ljava/util/concurrent/Future;)V", "GetFutureIsNow_Ljava_util_concurrent_Future_Handler:Com.Amazon.Whisperplay.Install.IRemoteInstallServiceFutureListenerInvoker, AmazonFlingBindings.Droid")]
		void FutureIsNow (global::Java.Util.Concurrent.IFuture p0);
	}
}
#pragma warning restore 1591
