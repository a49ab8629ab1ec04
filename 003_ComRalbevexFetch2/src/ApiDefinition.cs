/*
 * Exposes a Java class and its two nested classes to .NET as JNI peer wrappers. Callers read the
 * Java static field Impl through Fetch.Impl, then use the returned FetchImpl to get the default
 * instance, get an instance for a configuration, or set the default configuration. Each wrapper
 * holds a static JniPeerMembers table bound to its Java class name. Every call looks up its Java
 * member by a name-and-signature string, so these strings must match the Java class exactly.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Ralbevex.Fetch2;
using Java.Interop;
using Java.Lang;
using Java.Util;
using Exception = System.Exception;

namespace Com.Ralbevex.Fetch2
{
    /// <summary>
    /// The obsolete attribute has its error flag set, so any code that names this type fails to
    /// compile; the private constructor leaves no way to create or derive from it.
    /// </summary>
    [Register("com/ralbevex/fetch2/Fetch", DoNotGenerateAcw = true)]
    [Obsolete("Use the 'Fetch' type. This type will be removed in a future release.", true)]
    public abstract class FetchConsts : Fetch
    {
        private FetchConsts()
        {
        }
    }
    [Register("com/ralbevex/fetch2/Fetch", DoNotGenerateAcw = true)]
    public abstract class Fetch : Java.Lang.Object
    {
        /// <summary>
        /// An internal constructor means code outside this assembly cannot subclass the wrapper.
        /// </summary>
        internal Fetch()
        {
        }

        [Register("Impl")]
        public static FetchImpl Impl
        {
            get
            {
                // The field key joins the field name with its JNI type descriptor;
                // TransferLocalRef hands the returned local reference to the managed wrapper,
                // which then owns and releases it.
                return GetObject<FetchImpl>(_members.StaticFields.GetObjectValue("Impl.Lcom/ralbevex/fetch2/Fetch$Impl;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Shared by every access to the static field, so the Java class is resolved through one
        /// table rather than on each read.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/ralbevex/fetch2/Fetch", typeof(Fetch));
    }

    [Register("com/ralbevex/fetch2/Fetch$Impl", DoNotGenerateAcw = true)]
    public sealed class FetchImpl : Java.Lang.Object
    {
        /// <summary>
        /// Gives the JNI handle of the Java Impl class, taken from the same member table the calls
        /// use.
        /// </summary>
        new internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        static readonly JniPeerMembers _members = new XAPeerMembers("com/ralbevex/fetch2/Fetch$Impl", typeof(FetchImpl));

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// The class handle and the managed type reported here must agree with the Register
        /// attribute, as both come from the one member table.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// This constructor is how GetObject wraps an existing Java reference; ownership follows
        /// the transfer argument.
        /// </summary>
        internal FetchImpl(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public unsafe IFetch DefaultInstance
        {
            [Register("getDefaultInstance", "()Lcom/ralbevex/fetch2/Fetch;", "")]
            get
            {
                const string __id = "getDefaultInstance.()Lcom/ralbevex/fetch2/Fetch;";
                
                // A null argument pointer matches the empty parameter list; the nonvirtual call
                // runs the Impl method directly rather than dispatching to an override.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                return GetObject<IFetch>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("getInstance", "(Lcom/ralbevex/fetch2/FetchConfiguration;)Lcom/ralbevex/fetch2/Fetch;", "")]
        public unsafe IFetch GetInstance(FetchConfiguration fetchConfiguration)
        {
            const string __id = "getInstance.(Lcom/ralbevex/fetch2/FetchConfiguration;)Lcom/ralbevex/fetch2/Fetch;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null configuration is passed to Java as a null reference rather than being
                // rejected here.
                __args[0] = new JniArgumentValue((fetchConfiguration == null) ? IntPtr.Zero : ((global::Java.Lang.Object)fetchConfiguration).Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
                return GetObject<IFetch>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Only the raw handle sits in the argument array, so this keeps the configuration
                // wrapper, and with it the Java object, alive until the call has returned.
                GC.KeepAlive(fetchConfiguration);
            }
        }

        [Register("setDefaultInstanceConfiguration", "(Lcom/ralbevex/fetch2/FetchConfiguration;)V", "")]
        public unsafe void SetDefaultInstanceConfiguration(FetchConfiguration fetchConfiguration)
        {
            const string __id = "setDefaultInstanceConfiguration.(Lcom/ralbevex/fetch2/FetchConfiguration;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((fetchConfiguration == null) ? IntPtr.Zero : ((global::Java.Lang.Object)fetchConfiguration).Handle);
                // The void form of the same call, so there is no result to wrap.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(fetchConfiguration);
            }
        }

    }

    /// <summary>
    /// Binds only the peer plumbing for the nested DefaultImpls class, with no Java methods
    /// exposed.
    /// </summary>
    [Register("com/ralbevex/fetch2/Fetch$DefaultImpls", DoNotGenerateAcw = true)]
    public sealed class FetchDefaultImpls : Java.Lang.Object
    {
        new internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        static readonly JniPeerMembers _members = new XAPeerMembers("com/ralbevex/fetch2/Fetch$DefaultImpls", typeof(FetchDefaultImpls));

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        internal FetchDefaultImpls(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

    }
}
