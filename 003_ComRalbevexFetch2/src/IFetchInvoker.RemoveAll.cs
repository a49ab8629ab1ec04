using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2 {
	internal partial class IFetchInvoker {
		public unsafe IFetch RemoveAll (global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			if (id_removeAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_removeAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "removeAll", "(Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			__args [1] = new JValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
			return global::Java.Lang.Object.GetObject<IFetch> (JNIEnv.CallObjectMethod  (Handle, id_removeAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
		}
	}
}
