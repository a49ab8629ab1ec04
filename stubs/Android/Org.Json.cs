// Stand-in for Org.Json (JSONObject) of Mono.Android: a peer whose JNI calls answer their default.
using System;
using Android.Runtime;

namespace Org.Json
{
	public partial class JSONObject : Java.Lang.Object
	{
		protected JSONObject (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
