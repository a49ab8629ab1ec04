/*
 * Declares the managed view of a Java remote-install service. It exposes a nullable Name, a
 * UniqueIdentifier and two calls keyed by a string. Both calls return an
 * IRemoteInstallServiceAsyncFuture instead of a direct value, so callers either block on it as a
 * Future or hand it a listener through GetAsync.
 */
#pragma warning disable 1591

namespace Com.Amazon.Whisperplay.Install
{
	[global::Android.Runtime.Register ("com/amazon/whisperplay/install/RemoteInstallService", "", "Com.Amazon.Whisperplay.Install.IRemoteInstallServiceInvoker")]
	public interface IRemoteInstallService : global::Android.Runtime.IJavaObject
	{

		string? Name {
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler:Com.Amazon.Whisperplay.Install.IRemoteInstallServiceInvoker, AmazonFlingBindings.Droid")]
			get;
		}


		/// <summary>
		/// Unlike Name, this property has no nullable annotation, even though both come back from
		/// Java as strings.
		/// </summary>
		string UniqueIdentifier {
			[global::Android.Runtime.Register ("getUniqueIdentifier", "()Ljava/lang/String;", "GetGetUniqueIdentifierHandler:Com.Amazon.Whisperplay.Install.IRemoteInstallServiceInvoker, AmazonFlingBindings.Droid")]
			get;
		}


		/// <summary>
		/// Gives back an AsyncFuture rather than the version itself; the Java return type is the
		/// nested RemoteInstallService$AsyncFuture.
		/// </summary>
		[global::Android.Runtime.Register ("getInstalledPackageVersion", "(Ljava/lang/String;)Lcom/amazon/whisperplay/install/RemoteInstallService$AsyncFuture;", "GetGetInstalledPackageVersion_Ljava_lang_String_Handler:Com.Amazon.Whisperplay.Install.IRemoteInstallServiceInvoker, AmazonFlingBindings.Droid")]
		global::Com.Amazon.Whisperplay.Install.IRemoteInstallServiceAsyncFuture? GetInstalledPackageVersion (string? p0);

		/// <summary>
		/// Follows the same future-returning pattern as GetInstalledPackageVersion, taking one
		/// string argument.
		/// </summary>
		[global::Android.Runtime.Register ("installByASIN", "(Ljava/lang/String;)Lcom/amazon/whisperplay/install/RemoteInstallService$AsyncFuture;", "GetInstallByASIN_Ljava_lang_String_Handler:Com.Amazon.Whisperplay.Install.IRemoteInstallServiceInvoker, AmazonFlingBindings.Droid")]
		global::Com.Amazon.Whisperplay.Install.IRemoteInstallServiceAsyncFuture? InstallByASIN (string? p0);
	}
}
#pragma warning restore 1591
