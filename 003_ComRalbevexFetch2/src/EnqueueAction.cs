/*
 * Exposes a Java enum to C# through JNI: each constant, the getValue accessor, both valueOf
 * lookups and values() become managed members whose calls are routed through the shared _members
 * table. Constant properties read a Java static field on every access, and the methods invoke Java
 * static methods. Each result handle is wrapped with GetObject or GetArray, which take over the
 * local reference. Managed code never builds a constant itself; instances only come back from
 * Java. A nested Companion wrapper offers the same int lookup as an instance method.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2 {
    [Register ("com/ralbevex/fetch2/EnqueueAction", DoNotGenerateAcw = true)]
    public sealed class EnqueueAction : Java.Lang.Enum {
        /// <summary>
        /// JNI member cache for the Java class. Every field read and method call below looks up its
        /// target here by a "name.signature" key, so the key strings must match the Java
        /// declarations exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/EnqueueAction", typeof (EnqueueAction));

        /// <summary>
        /// Each constant property fetches the Java static field afresh through GetConstant. Nothing
        /// is cached on the managed side, so repeated reads each cost a JNI call.
        /// </summary>
        [Register ("DO_NOT_ENQUEUE_IF_EXISTING")]
        public static EnqueueAction DoNotEnqueueIfExisting {
            get { return GetConstant ("DO_NOT_ENQUEUE_IF_EXISTING"); }
        }
        [Register ("INCREMENT_FILE_NAME")]
        public static EnqueueAction IncrementFileName {
            get { return GetConstant ("INCREMENT_FILE_NAME"); }
        }
        [Register ("REPLACE_EXISTING")]
        public static EnqueueAction ReplaceExisting {
            get { return GetConstant ("REPLACE_EXISTING"); }
        }
        [Register ("UPDATE_ACCORDINGLY")]
        public static EnqueueAction UpdateAccordingly {
            get { return GetConstant ("UPDATE_ACCORDINGLY"); }
        }

        /// <summary>
        /// Builds the field key from the constant name plus the enum's type descriptor. For
        /// example, "REPLACE_EXISTING" becomes
        /// "REPLACE_EXISTING.Lcom/ralbevex/fetch2/EnqueueAction;". The returned local reference is
        /// handed to GetObject with TransferLocalRef, so the wrapper takes ownership and the caller
        /// must not free it.
        /// </summary>
        static EnqueueAction GetConstant (string name)
        {
            var reference = _members.StaticFields.GetObjectValue (name + ".Lcom/ralbevex/fetch2/EnqueueAction;");
            return GetObject<EnqueueAction> (reference.Handle, JniHandleOwnership.TransferLocalRef);
        }

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference, with transfer deciding who owns the handle. Being
        /// internal, it lets only this assembly's lookups create instances.
        /// </summary>
        internal EnqueueAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Calls Java getValue() nonvirtually on this constant and returns its int as is.
        /// </summary>
        public unsafe int Value {
            [Register ("getValue", "()I", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getValue.()I", this, null); }
        }

        /// <summary>
        /// Passes the int to Java's static valueOf(int), and the returned object reference is
        /// wrapped as a managed constant.
        /// </summary>
        [Register ("valueOf", "(I)Lcom/ralbevex/fetch2/EnqueueAction;", "")]
        public static unsafe EnqueueAction ValueOf (int value)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (value);
            var reference = _members.StaticMethods.InvokeObjectMethod ("valueOf.(I)Lcom/ralbevex/fetch2/EnqueueAction;", args);
            return GetObject<EnqueueAction> (reference.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("valueOf", "(Ljava/lang/String;)Lcom/ralbevex/fetch2/EnqueueAction;", "")]
        public static unsafe EnqueueAction ValueOf (string p0)
        {
            // The name is turned into a Java string local reference. The finally block deletes it
            // even when the Java call throws, so failed lookups leak no local refs.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                args [0] = new JniArgumentValue (native_p0);
                var reference = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/ralbevex/fetch2/EnqueueAction;", args);
                return GetObject<EnqueueAction> (reference.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        [Register ("values", "()[Lcom/ralbevex/fetch2/EnqueueAction;", "")]
        public static unsafe EnqueueAction[] Values ()
        {
            // Java returns an array reference, and JNIEnv.GetArray copies it into a managed
            // EnqueueAction[] while taking over the local reference.
            var reference = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/ralbevex/fetch2/EnqueueAction;", null);
            return (EnqueueAction[]) JNIEnv.GetArray (reference.Handle, JniHandleOwnership.TransferLocalRef, typeof (EnqueueAction));
        }

        /// <summary>
        /// Nested Java class with its own member cache. Its ValueOf is an instance method, so it
        /// needs a Companion object obtained from Java rather than a static call.
        /// </summary>
        [Register ("com/ralbevex/fetch2/EnqueueAction$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object {
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/EnqueueAction$Companion", typeof (Companion));

            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            [Register ("valueOf", "(I)Lcom/ralbevex/fetch2/EnqueueAction;", "")]
            public unsafe EnqueueAction ValueOf (int value)
            {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                args [0] = new JniArgumentValue (value);
                // Invoked nonvirtually on this Companion instance, using the companion's own
                // _members table, not the enum's.
                var reference = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("valueOf.(I)Lcom/ralbevex/fetch2/EnqueueAction;", this, args);
                return GetObject<EnqueueAction> (reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
