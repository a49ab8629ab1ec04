// Stand-in for Java.Util.Concurrent (Future) of Mono.Android.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Util.Concurrent
{
	public partial interface IFuture : IJavaObject, IJavaPeerable
	{
	}
}
