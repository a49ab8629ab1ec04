using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2.Fetchns {
	public partial class FetchImpl {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetch']/class[@name='FetchImpl']/method[@name='removeAll' and count(parameter)=2]"
		[Register ("removeAll", "(Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch RemoveAll (global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				__args [1] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("removeAll.(Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (func);
				global::System.GC.KeepAlive (func2);
			}
		}
	}
}
