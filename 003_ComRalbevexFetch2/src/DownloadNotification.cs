/*
 * Wraps a Java download-notification object as a managed peer, so C# code can read and set its
 * progress fields, query its status flags and pass it through Android Parcels. Each property
 * accessor forwards to one Java getter or setter through the shared _members lookup table. Along
 * the way it converts Java strings and objects to managed values and releases any temporary local
 * references. DescribeContents and WriteToParcel work in both directions: managed calls invoke the
 * Java method virtually, and Java calls reach managed overrides through the static n_ callbacks,
 * whose delegates are created on demand and cached in the cb_ fields. Nested types expose the Java
 * ActionType enum constants, the Parcelable CREATOR and a WhenMappings class that carries only
 * peer plumbing.
 */
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Android.OS;
using Java.Interop;

namespace Com.Ralbevex.Fetch2
{
    [Register("com/ralbevex/fetch2/DownloadNotification", DoNotGenerateAcw = true)]
    public class DownloadNotification : Java.Lang.Object, IParcelable, Java.IO.ISerializable
    {
        /// <summary>
        /// Cached callback delegate for describeContents. It stays null until
        /// GetDescribeContentsHandler first runs, and that same delegate is returned on every later
        /// request.
        /// </summary>
        static System.Delegate cb_describeContents;
        /// <summary>
        /// Cached callback delegate for writeToParcel, filled on first request by
        /// GetWriteToParcel_Landroid_os_Parcel_IHandler in the same way.
        /// </summary>
        static System.Delegate cb_writeToParcel_Landroid_os_Parcel_I;

        /// <summary>
        /// Per-class JNI lookup table keyed by the Java class name. Every field, method and
        /// constructor access in this class goes through it, using keys of the form "name.(argument
        /// types)return type".
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/ralbevex/fetch2/DownloadNotification", typeof(DownloadNotification));

        [Register("CREATOR")]
        public static CREATOR Creator
        {
            get
            {
                // The static CREATOR field is read from Java on every access rather than cached.
                // The key joins the field name and its type descriptor with a dot.
                var @field = _members.StaticFields.GetObjectValue("CREATOR.Lcom/ralbevex/fetch2/DownloadNotification$CREATOR;");
                // TransferLocalRef passes ownership of the local reference returned by the field
                // read to the wrapper lookup, so it is not leaked here.
                return Java.Lang.Object.GetObject<CREATOR>(@field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Raw JNI class handle for the Java class, taken from the same lookup table that every
        /// member call uses.
        /// </summary>
        internal static System.IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object this class's lookup table, so base-class operations
        /// resolve members against this Java class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Identifies this class's Java class to the base runtime, next to ThresholdType below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override System.IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed type registered with the lookup table, paired with ThresholdClass above.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object. The transfer value tells the base class whether it takes
        /// ownership of javaReference.
        /// </summary>
        protected DownloadNotification(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object through its no-argument constructor and binds it to this
        /// wrapper.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe DownloadNotification() : base(System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle can already be set once the base constructor returns. Returning early keeps
            // a second Java object from being created for the same wrapper.
            if (Handle != System.IntPtr.Zero)
                return;

            // GetType() passes the runtime type, so a managed subclass gets an instance of its own
            // Java class and not this base class.
            var instance = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The new handle is bound before FinishCreateInstance runs, so that step works on a
            // wrapper that already refers to the new Java object.
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Java long (J) maps to C# long. Nonvirtual invocation calls this class's own
        /// getDownloaded and setDownloaded, so Java subclass overrides are bypassed, as they are in
        /// every property accessor in this class.
        /// </summary>
        public unsafe long Downloaded
        {
            [Register("getDownloaded", "()J", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualInt64Method("getDownloaded.()J", this, null); }
            [Register("setDownloaded", "(J)V", "")]
            set
            {
                // The single argument lives in stack memory that is valid only for the duration of
                // the call, so nothing is heap-allocated per set.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setDownloaded.(J)V", this, args);
            }
        }

        /// <summary>
        /// Same getter/setter forwarding as Downloaded. The value passes through unchanged as a
        /// Java long.
        /// </summary>
        public unsafe long DownloadedBytesPerSecond
        {
            [Register("getDownloadedBytesPerSecond", "()J", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualInt64Method("getDownloadedBytesPerSecond.()J", this, null); }
            [Register("setDownloadedBytesPerSecond", "(J)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setDownloadedBytesPerSecond.(J)V", this, args);
            }
        }

        /// <summary>
        /// Forwarded unchanged as a Java long. The name reports milliseconds, and no conversion
        /// happens here.
        /// </summary>
        public unsafe long EtaInMilliSeconds
        {
            [Register("getEtaInMilliSeconds", "()J", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualInt64Method("getEtaInMilliSeconds.()J", this, null); }
            [Register("setEtaInMilliSeconds", "(J)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setEtaInMilliSeconds.(J)V", this, args);
            }
        }

        /// <summary>
        /// Java int (I) maps to C# int. The getter and setter pair follows the same pattern as the
        /// long properties above.
        /// </summary>
        public unsafe int GroupId
        {
            [Register("getGroupId", "()I", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualInt32Method("getGroupId.()I", this, null); }
            [Register("setGroupId", "(I)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setGroupId.(I)V", this, args);
            }
        }

        /// <summary>
        /// The status flags from here on are read-only. Each read is a separate JNI call, so
        /// reading several flags does not give one consistent snapshot if the Java object changes
        /// in between.
        /// </summary>
        public unsafe bool IsActive
        {
            [Register("isActive", "()Z", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isActive.()Z", this, null); }
        }

        public unsafe bool IsCancelled
        {
            [Register("isCancelled", "()Z", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isCancelled.()Z", this, null); }
        }

        public unsafe bool IsCancelledNotification
        {
            [Register("isCancelledNotification", "()Z", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isCancelledNotification.()Z", this, null); }
        }

        public unsafe bool IsCompleted
        {
            [Register("isCompleted", "()Z", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isCompleted.()Z", this, null); }
        }

        public unsafe bool IsDeleted
        {
            [Register("isDeleted", "()Z", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isDeleted.()Z", this, null); }
        }

        public unsafe bool IsDownloading
        {
            [Register("isDownloading", "()Z", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isDownloading.()Z", this, null); }
        }

        public unsafe bool IsFailed
        {
            [Register("isFailed", "()Z", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isFailed.()Z", this, null); }
        }

        public unsafe bool IsOnGoingNotification
        {
            [Register("isOnGoingNotification", "()Z", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isOnGoingNotification.()Z", this, null); }
        }

        public unsafe bool IsPaused
        {
            [Register("isPaused", "()Z", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isPaused.()Z", this, null); }
        }

        public unsafe bool IsQueued
        {
            [Register("isQueued", "()Z", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isQueued.()Z", this, null); }
        }

        public unsafe bool IsRemovableNotification
        {
            [Register("isRemovableNotification", "()Z", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isRemovableNotification.()Z", this, null); }
        }

        public unsafe bool IsRemoved
        {
            [Register("isRemoved", "()Z", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isRemoved.()Z", this, null); }
        }

        /// <summary>
        /// String property. Java strings must be converted in both directions and their temporary
        /// references released.
        /// </summary>
        public unsafe string Namespace
        {
            [Register("getNamespace", "()Ljava/lang/String;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getNamespace.()Ljava/lang/String;", this, null);
                // GetString copies the Java string into a managed string and, with
                // TransferLocalRef, releases the local reference returned by the getter.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setNamespace", "(Ljava/lang/String;)V", "")]
            set
            {
                // Creates a Java string local reference from the managed value. It must be deleted
                // below.
                System.IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setNamespace.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    // Deleting in finally releases the local reference even when the Java setter
                    // throws, so repeated sets do not fill the JNI local reference table.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Plain int forwarding, the same as GroupId.
        /// </summary>
        public unsafe int NotificationId
        {
            [Register("getNotificationId", "()I", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualInt32Method("getNotificationId.()I", this, null); }
            [Register("setNotificationId", "(I)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setNotificationId.(I)V", this, args);
            }
        }

        /// <summary>
        /// Plain int forwarding, the same as GroupId. Nothing here checks the value's range.
        /// </summary>
        public unsafe int Progress
        {
            [Register("getProgress", "()I", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualInt32Method("getProgress.()I", this, null); }
            [Register("setProgress", "(I)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setProgress.(I)V", this, args);
            }
        }

        /// <summary>
        /// Read-only boolean, exposed through a Java getter named get... rather than is..., which
        /// the Register attribute records.
        /// </summary>
        public unsafe bool ProgressIndeterminate
        {
            [Register("getProgressIndeterminate", "()Z", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("getProgressIndeterminate.()Z", this, null); }
        }

        /// <summary>
        /// Object-valued property: the getter wraps the returned Java object as a managed Status,
        /// and the setter passes the handle of the Status it is given.
        /// </summary>
        public unsafe Status Status
        {
            [Register("getStatus", "()Lcom/ralbevex/fetch2/Status;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getStatus.()Lcom/ralbevex/fetch2/Status;", this, null);
                // Wraps the returned reference as a Status peer and takes ownership of the local
                // reference.
                return Java.Lang.Object.GetObject<Status>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setStatus", "(Lcom/ralbevex/fetch2/Status;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // A null value is sent as a zero handle, which Java receives as null.
                    args[0] = new JniArgumentValue(value == null ? System.IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setStatus.(Lcom/ralbevex/fetch2/Status;)V", this, args);
                }
                finally
                {
                    // Only the raw handle crosses into Java. KeepAlive keeps the managed wrapper,
                    // and with it the handle, from being collected before the call finishes.
                    System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Same string handling as Namespace: copy in the getter, and a temporary Java string freed
        /// in finally in the setter.
        /// </summary>
        public unsafe string Title
        {
            [Register("getTitle", "()Ljava/lang/String;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getTitle.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setTitle", "(Ljava/lang/String;)V", "")]
            set
            {
                System.IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setTitle.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Plain long forwarding, the same as Downloaded.
        /// </summary>
        public unsafe long Total
        {
            [Register("getTotal", "()J", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualInt64Method("getTotal.()J", this, null); }
            [Register("setTotal", "(J)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setTotal.(J)V", this, args);
            }
        }

        /// <summary>
        /// Named in the Register attribute on DescribeContents. It supplies the delegate that Java
        /// invokes when describeContents runs on a managed subclass, creating it once and then
        /// reusing the cached copy.
        /// </summary>
        static System.Delegate GetDescribeContentsHandler()
        {
            if (cb_describeContents == null)
                cb_describeContents = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_DescribeContents));
            return cb_describeContents;
        }

        /// <summary>
        /// Entry point from Java. It finds the managed peer for native__this without taking
        /// ownership, because the reference belongs to the JNI caller, then calls the virtual
        /// method so any managed override runs.
        /// </summary>
        static int n_DescribeContents(System.IntPtr jnienv, System.IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<DownloadNotification>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DescribeContents();
        }

        /// <summary>
        /// Unlike the property accessors, this uses virtual invocation, so an override on the Java
        /// side is dispatched.
        /// </summary>
        [Register("describeContents", "()I", "GetDescribeContentsHandler")]
        public virtual unsafe int DescribeContents()
        {
            return _members.InstanceMethods.InvokeVirtualInt32Method("describeContents.()I", this, null);
        }

        /// <summary>
        /// Supplies and caches the writeToParcel callback delegate named in the Register attribute
        /// on WriteToParcel, in the same way as GetDescribeContentsHandler.
        /// </summary>
        static System.Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler()
        {
            if (cb_writeToParcel_Landroid_os_Parcel_I == null)
                cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_V(n_WriteToParcel_Landroid_os_Parcel_I));
            return cb_writeToParcel_Landroid_os_Parcel_I;
        }

        /// <summary>
        /// Java-to-managed bridge for writeToParcel. Both object arguments are wrapped without
        /// taking ownership, and the int flags are cast straight to ParcelableWriteFlags.
        /// </summary>
        static void n_WriteToParcel_Landroid_os_Parcel_I(System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_dest, int native_flags)
        {
            var __this = Java.Lang.Object.GetObject<DownloadNotification>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var dest = Java.Lang.Object.GetObject<Parcel>(native_dest, JniHandleOwnership.DoNotTransfer);
            var flags = (ParcelableWriteFlags)native_flags;
            __this.WriteToParcel(dest, flags);
        }

        /// <summary>
        /// Serializes this object into dest through the Java writeToParcel, dispatched virtually.
        /// </summary>
        [Register("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
        public virtual unsafe void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // A null dest is passed to Java as a null reference and is not rejected here.
                args[0] = new JniArgumentValue(dest == null ? System.IntPtr.Zero : dest.Handle);
                // The flags enum crosses JNI as its underlying int value, the reverse of the cast
                // in the callback.
                args[1] = new JniArgumentValue((int)flags);
                _members.InstanceMethods.InvokeVirtualVoidMethod("writeToParcel.(Landroid/os/Parcel;I)V", this, args);
            }
            finally
            {
                // Keeps dest's wrapper alive until the Java call has used its raw handle.
                System.GC.KeepAlive(dest);
            }
        }

        /// <summary>
        /// Managed view of the Java enum DownloadNotification$ActionType. Its constants are exposed
        /// as static properties.
        /// </summary>
        [Register("com/ralbevex/fetch2/DownloadNotification$ActionType", DoNotGenerateAcw = true)]
        public sealed class ActionType : Java.Lang.Enum
        {
            /// <summary>
            /// Lookup table for the enum class, separate from the outer class's table.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/ralbevex/fetch2/DownloadNotification$ActionType", typeof(ActionType));

            /// <summary>
            /// Reads one static enum constant by key, "NAME.descriptor", and wraps it. Each
            /// constant property calls this on every access, so nothing is cached.
            /// </summary>
            static ActionType GetField(string id)
            {
                var field = _members.StaticFields.GetObjectValue(id);
                return Java.Lang.Object.GetObject<ActionType>(field.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register("CANCEL")]
            public static ActionType Cancel
            {
                get { return GetField("CANCEL.Lcom/ralbevex/fetch2/DownloadNotification$ActionType;"); }
            }

            [Register("CANCEL_ALL")]
            public static ActionType CancelAll
            {
                get { return GetField("CANCEL_ALL.Lcom/ralbevex/fetch2/DownloadNotification$ActionType;"); }
            }

            [Register("DELETE")]
            public static ActionType Delete
            {
                get { return GetField("DELETE.Lcom/ralbevex/fetch2/DownloadNotification$ActionType;"); }
            }

            [Register("DELETE_ALL")]
            public static ActionType DeleteAll
            {
                get { return GetField("DELETE_ALL.Lcom/ralbevex/fetch2/DownloadNotification$ActionType;"); }
            }

            [Register("PAUSE")]
            public static ActionType Pause
            {
                get { return GetField("PAUSE.Lcom/ralbevex/fetch2/DownloadNotification$ActionType;"); }
            }

            [Register("PAUSE_ALL")]
            public static ActionType PauseAll
            {
                get { return GetField("PAUSE_ALL.Lcom/ralbevex/fetch2/DownloadNotification$ActionType;"); }
            }

            [Register("RESUME")]
            public static ActionType Resume
            {
                get { return GetField("RESUME.Lcom/ralbevex/fetch2/DownloadNotification$ActionType;"); }
            }

            [Register("RESUME_ALL")]
            public static ActionType ResumeAll
            {
                get { return GetField("RESUME_ALL.Lcom/ralbevex/fetch2/DownloadNotification$ActionType;"); }
            }

            [Register("RETRY")]
            public static ActionType Retry
            {
                get { return GetField("RETRY.Lcom/ralbevex/fetch2/DownloadNotification$ActionType;"); }
            }

            [Register("RETRY_ALL")]
            public static ActionType RetryAll
            {
                get { return GetField("RETRY_ALL.Lcom/ralbevex/fetch2/DownloadNotification$ActionType;"); }
            }

            internal static System.IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override System.IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Internal, so instances are made only by wrapping references that come from Java.
            /// </summary>
            internal ActionType(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Looks up a constant by its Java name through the enum's static valueOf. The managed
            /// string is converted to a temporary Java string first.
            /// </summary>
            [Register("valueOf", "(Ljava/lang/String;)Lcom/ralbevex/fetch2/DownloadNotification$ActionType;", "")]
            public static unsafe ActionType ValueOf(string p0)
            {
                System.IntPtr native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(native_p0);
                    var result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/ralbevex/fetch2/DownloadNotification$ActionType;", args);
                    return Java.Lang.Object.GetObject<ActionType>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Frees the temporary Java string whether valueOf returns or throws.
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            /// <summary>
            /// Copies the Java array returned by values() into a new managed ActionType[] and
            /// releases the array's local reference.
            /// </summary>
            [Register("values", "()[Lcom/ralbevex/fetch2/DownloadNotification$ActionType;", "")]
            public static unsafe ActionType[] Values()
            {
                var result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/ralbevex/fetch2/DownloadNotification$ActionType;", null);
                return (ActionType[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(ActionType));
            }
        }

        /// <summary>
        /// Wraps the Java Parcelable CREATOR, which rebuilds DownloadNotification objects from
        /// Parcels.
        /// </summary>
        [Register("com/ralbevex/fetch2/DownloadNotification$CREATOR", DoNotGenerateAcw = true)]
        public sealed class CREATOR : Java.Lang.Object, IParcelableCreator
        {
            static readonly JniPeerMembers _members = new XAPeerMembers("com/ralbevex/fetch2/DownloadNotification$CREATOR", typeof(CREATOR));

            internal static System.IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override System.IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Internal: instances come only from wrapping Java references, such as the one the
            /// outer Creator property returns.
            /// </summary>
            internal CREATOR(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Reads a DownloadNotification back from source through the Java createFromParcel. A
            /// null source is passed to Java as null.
            /// </summary>
            [Register("createFromParcel", "(Landroid/os/Parcel;)Lcom/ralbevex/fetch2/DownloadNotification;", "")]
            public unsafe Java.Lang.Object CreateFromParcel(Parcel source)
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(source == null ? System.IntPtr.Zero : source.Handle);
                    // The Java signature returns DownloadNotification, but the result is exposed
                    // as Java.Lang.Object to match IParcelableCreator, so callers cast it.
                    var result = _members.InstanceMethods.InvokeAbstractObjectMethod("createFromParcel.(Landroid/os/Parcel;)Lcom/ralbevex/fetch2/DownloadNotification;", this, args);
                    return Java.Lang.Object.GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Keeps source's wrapper alive until Java has used its handle.
                    System.GC.KeepAlive(source);
                }
            }

            /// <summary>
            /// Asks Java for a new array of the given size and converts it to a managed array.
            /// </summary>
            [Register("newArray", "(I)[Lcom/ralbevex/fetch2/DownloadNotification;", "")]
            public unsafe Java.Lang.Object[] NewArray(int size)
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(size);
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("newArray.(I)[Lcom/ralbevex/fetch2/DownloadNotification;", this, args);
                // Converted as DownloadNotification[] and returned through array covariance as
                // Java.Lang.Object[].
                return (DownloadNotification[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(DownloadNotification));
            }
        }

        /// <summary>
        /// Managed wrapper for the nested Java class WhenMappings. It carries only peer plumbing
        /// and no callable members.
        /// </summary>
        [Register("com/ralbevex/fetch2/DownloadNotification$WhenMappings", DoNotGenerateAcw = true)]
        public sealed class WhenMappings : Java.Lang.Object
        {
            static readonly JniPeerMembers _members = new XAPeerMembers("com/ralbevex/fetch2/DownloadNotification$WhenMappings", typeof(WhenMappings));

            internal static System.IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override System.IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Internal constructor, so managed code can get this type only by wrapping an existing
            /// Java reference.
            /// </summary>
            internal WhenMappings(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}
