/*
 * Exposes the Java class com/ralbevex/fetch2/fetchns/FetchModulesBuilder and its nested Holder and
 * Modules classes to C#, and every member forwards through JNI to the Java member of the same
 * name. Callers get the builder from the static Instance field, then pass a FetchConfiguration to
 * BuildModulesFromPrefs to receive a Modules object whose getters return its parts, or pass a
 * namespace string to RemoveNamespaceInstanceReference. Holder and Modules can also be built from
 * C#: each constructor allocates the Java object, attaches it to the managed peer, and then runs
 * the Java constructor. Each class has one static _members table that resolves "name.signature"
 * ids to Java members. Every returned reference is taken over by GetObject and wrapped in a
 * managed peer, and no value is cached on the managed side, so each read calls into Java again.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2.Fetchns
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder']"
    [global::Android.Runtime.Register("com/ralbevex/fetch2/fetchns/FetchModulesBuilder", DoNotGenerateAcw=true)]
    public sealed partial class FetchModulesBuilder : global::Java.Lang.Object
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder']/field[@name='INSTANCE']"
        [Register ("INSTANCE")]
        public static global::Com.Ralbevex.Fetch2.Fetchns.FetchModulesBuilder Instance {
            // Reads the Java static field on every access and keeps nothing in managed code, so
            // two reads can give different results if the Java side replaces the field; when the
            // field holds null the handle is IntPtr.Zero and GetObject returns null.
            get {
                // The field id is the Java field name, a dot, then the field's JNI type
                // descriptor. _members resolves the field by this exact text, so a rename or type
                // change on the Java side makes the lookup fail at run time rather than at build
                // time.
                const string __id = "INSTANCE.Lcom/ralbevex/fetch2/fetchns/FetchModulesBuilder;";
            
                // GetObjectValue returns a new JNI local reference to whatever object the static
                // field holds at this moment.
                var __v = _members.StaticFields.GetObjectValue (__id);
                // TransferLocalRef gives the local reference to GetObject, which releases it after
                // wrapping. If a managed peer already exists for that Java object, GetObject
                // reuses it instead of building a second wrapper through the internal constructor
                // below.
                return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchModulesBuilder> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Raw JNI class handle for FetchModulesBuilder, resolved through the same _members table
        /// that every member of this class uses; `new` hides the base class's member of the same
        /// name, so code reaching this type sees this class's handle.
        /// </summary>
        internal static new IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the runtime the per-class member table, so calls made through the base
        /// Java.Lang.Object resolve against the FetchModulesBuilder Java class rather than against
        /// java.lang.Object.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1805:Do not initialize unnecessarily", Justification = "<Pending>")]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports the Java class this peer binds. The runtime compares it with the object's actual
        /// class when choosing how to dispatch calls; here it is the same handle that class_ref
        /// returns.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1805:Do not initialize unnecessarily", Justification = "<Pending>")]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed counterpart of ThresholdClass: the C# type the _members table was built for,
        /// which is FetchModulesBuilder itself.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1805:Do not initialize unnecessarily", Justification = "<Pending>")]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The only constructor of this class: it wraps an existing Java object and creates none.
        /// C# code obtains a builder through Instance, and the runtime calls this constructor when
        /// GetObject needs a new wrapper; transfer says whether the peer takes over the handle
        /// passed in.
        /// </summary>
        internal FetchModulesBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        /// <summary>
        /// Built once per type from the JNI class name and the managed type. Every __id string in
        /// this class is resolved against it, so the class name here must match the Java class
        /// exactly for any member to work.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/fetchns/FetchModulesBuilder", typeof (FetchModulesBuilder));

        // Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder']/property[@name='mainUIHandler' and @jni-property-name='mainUIHandler']"
        public unsafe global::Android.OS.Handler MainUIHandler {
            // Every read calls getMainUIHandler on the Java object; nothing is stored on the
            // managed side, so repeated reads return whatever Java returns each time.
            [Register ("getMainUIHandler", "()Landroid/os/Handler;", "")] get {
                const string __id = "getMainUIHandler.()Landroid/os/Handler;";
                // The getter takes no arguments, so null is passed in place of an argument array.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // A Java null result arrives as IntPtr.Zero and comes back as a C# null, even
                // though the property type is not marked nullable.
                return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder']/method[@name='buildModulesFromPrefs' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.FetchConfiguration']]"
        [Register ("buildModulesFromPrefs", "(Lcom/ralbevex/fetch2/FetchConfiguration;)Lcom/ralbevex/fetch2/fetchns/FetchModulesBuilder$Modules;", "")]
        public unsafe global::Com.Ralbevex.Fetch2.Fetchns.FetchModulesBuilder.Modules BuildModulesFromPrefs (global::Com.Ralbevex.Fetch2.FetchConfiguration? fetchConfiguration)
        {
            // Method ids join the Java method name and its full JNI signature with a dot. Here the
            // signature takes one FetchConfiguration and returns the nested class written as
            // FetchModulesBuilder$Modules, which is the JNI spelling of Modules.
            const string __id = "buildModulesFromPrefs.(Lcom/ralbevex/fetch2/FetchConfiguration;)Lcom/ralbevex/fetch2/fetchns/FetchModulesBuilder$Modules;";
            try {
                // The argument array lives on the stack for this call only; one slot matches the
                // single parameter in the signature.
                var __args = stackalloc JniArgumentValue [1];
                // A null configuration reaches Java as a null reference; nothing on the C# side
                // rejects it. Otherwise the peer's raw handle is copied into the slot.
                __args [0] = new JniArgumentValue ((fetchConfiguration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchConfiguration).Handle);
                // Nonvirtual invocation calls the method defined on FetchModulesBuilder itself,
                // which is sufficient because the class is sealed and has no managed subclasses.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                // The returned reference is wrapped as a Modules peer through Modules' internal
                // constructor, or an existing peer is reused; a null result from Java gives null
                // here.
                return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchModulesBuilder.Modules> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps fetchConfiguration reachable until the Java call has returned, so its
                // finalizer cannot release the handle whose raw value was copied into __args while
                // Java may still be using it.
                global::System.GC.KeepAlive (fetchConfiguration);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder']/method[@name='removeNamespaceInstanceReference' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("removeNamespaceInstanceReference", "(Ljava/lang/String;)V", "")]
        public unsafe void RemoveNamespaceInstanceReference (string? @namespace)
        {
            // The signature takes a single java.lang.String and returns void, so no result needs
            // to be wrapped.
            const string __id = "removeNamespaceInstanceReference.(Ljava/lang/String;)V";
            // Converts the C# string into a new Java string and returns a JNI local reference to
            // it; the reference belongs to this method until the finally block frees it.
            var native_namespace = JNIEnv.NewString (@namespace);
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_namespace);
                // The void variant is used because the signature's return type is V; any Java
                // exception thrown here surfaces as a managed exception and still runs the finally
                // block.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            } finally {
                // Frees the local reference to the Java string on both success and failure.
                // Without this, each call would leave a local reference behind for the rest of the
                // current JNI frame.
                JNIEnv.DeleteLocalRef (native_namespace);
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Holder']"
        [global::Android.Runtime.Register ("com/ralbevex/fetch2/fetchns/FetchModulesBuilder$Holder", DoNotGenerateAcw=true)]
        public sealed partial class Holder : global::Java.Lang.Object
        {
            /// <summary>
            /// Holder wraps com/ralbevex/fetch2/fetchns/FetchModulesBuilder$Holder: eight getters,
            /// an eight-argument constructor, Component1 to Component8 and Copy, all backed by
            /// Holder's own _members table. This property returns the JNI class handle for that
            /// nested class.
            /// </summary>
            internal static new IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1805:Do not initialize unnecessarily", Justification = "<Pending>")]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                // Returns Holder's own table, not the outer class's, so the runtime resolves calls
                // against the $Holder Java class.
                get { return _members; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1805:Do not initialize unnecessarily", Justification = "<Pending>")]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                // Same handle as class_ref, the Java class for Holder.
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1805:Do not initialize unnecessarily", Justification = "<Pending>")]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                // Managed type the Holder table was built for.
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java Holder, for example the object that Copy returns; it is not
            /// used when C# creates a Holder with the public constructor.
            /// </summary>
            internal Holder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
            /// <summary>
            /// The class name uses $ to name the nested Java class; a mismatch would make every
            /// Holder member fail when it is first resolved.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/fetchns/FetchModulesBuilder$Holder", typeof (Holder));

            // Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Holder']/property[@name='downloadManagerCoordinator' and @jni-property-name='downloadManagerCoordinator']"
            public unsafe global::Com.Ralbevex.Fetch2.Downloader.DownloadManagerCoordinator DownloadManagerCoordinator {
                // Each getter in Holder follows the same pattern: look up the method by id, call
                // it with no arguments, and wrap the returned local reference, which yields null
                // when Java returns null.
                [Register ("getDownloadManagerCoordinator", "()Lcom/ralbevex/fetch2/downloader/DownloadManagerCoordinator;", "")] get {
                    const string __id = "getDownloadManagerCoordinator.()Lcom/ralbevex/fetch2/downloader/DownloadManagerCoordinator;";
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.DownloadManagerCoordinator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Holder']/property[@name='downloadProvider' and @jni-property-name='downloadProvider']"
            public unsafe global::Com.Ralbevex.Fetch2.Provider.DownloadProvider DownloadProvider {
                // Reads getDownloadProvider from the Java Holder; the Modules class has a getter
                // with the same name and signature, but each resolves against its own Java class.
                [Register ("getDownloadProvider", "()Lcom/ralbevex/fetch2/provider/DownloadProvider;", "")] get {
                    const string __id = "getDownloadProvider.()Lcom/ralbevex/fetch2/provider/DownloadProvider;";
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Provider.DownloadProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Holder']/property[@name='fetchDatabaseManagerWrapper' and @jni-property-name='fetchDatabaseManagerWrapper']"
            public unsafe global::Com.Ralbevex.Fetch2.Database.FetchDatabaseManagerWrapper FetchDatabaseManagerWrapper {
                // Returns the database wrapper held by the Java Holder, resolved through Holder's
                // table.
                [Register ("getFetchDatabaseManagerWrapper", "()Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;", "")] get {
                    const string __id = "getFetchDatabaseManagerWrapper.()Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;";
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.FetchDatabaseManagerWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Holder']/property[@name='groupInfoProvider' and @jni-property-name='groupInfoProvider']"
            public unsafe global::Com.Ralbevex.Fetch2.Provider.GroupInfoProvider GroupInfoProvider {
                // Returns the group info provider from the Java Holder.
                [Register ("getGroupInfoProvider", "()Lcom/ralbevex/fetch2/provider/GroupInfoProvider;", "")] get {
                    const string __id = "getGroupInfoProvider.()Lcom/ralbevex/fetch2/provider/GroupInfoProvider;";
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Provider.GroupInfoProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Holder']/property[@name='handlerWrapper' and @jni-property-name='handlerWrapper']"
            public unsafe global::Com.Ralbevex.Fetch2core.HandlerWrapper HandlerWrapper {
                // Note the package: HandlerWrapper is in com/ralbevex/fetch2core, not
                // com/ralbevex/fetch2, and the signature must spell it that way.
                [Register ("getHandlerWrapper", "()Lcom/ralbevex/fetch2core/HandlerWrapper;", "")] get {
                    const string __id = "getHandlerWrapper.()Lcom/ralbevex/fetch2core/HandlerWrapper;";
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.HandlerWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Holder']/property[@name='listenerCoordinator' and @jni-property-name='listenerCoordinator']"
            public unsafe global::Com.Ralbevex.Fetch2.Fetchns.ListenerCoordinator ListenerCoordinator {
                // Returns the ListenerCoordinator from the Java Holder; its type is in the same
                // fetchns package as this class.
                [Register ("getListenerCoordinator", "()Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;", "")] get {
                    const string __id = "getListenerCoordinator.()Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;";
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.ListenerCoordinator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Holder']/property[@name='networkInfoProvider' and @jni-property-name='networkInfoProvider']"
            public unsafe global::Com.Ralbevex.Fetch2.Provider.NetworkInfoProvider NetworkInfoProvider {
                // NetworkInfoProvider is a Holder constructor argument but not a Modules one,
                // though both classes expose a getter for it.
                [Register ("getNetworkInfoProvider", "()Lcom/ralbevex/fetch2/provider/NetworkInfoProvider;", "")] get {
                    const string __id = "getNetworkInfoProvider.()Lcom/ralbevex/fetch2/provider/NetworkInfoProvider;";
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Provider.NetworkInfoProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Holder']/property[@name='uiHandler' and @jni-property-name='uiHandler']"
            public unsafe global::Android.OS.Handler UiHandler {
                // Uses the same android.os.Handler type as the builder's MainUIHandler, but calls
                // Holder's own getUiHandler.
                [Register ("getUiHandler", "()Landroid/os/Handler;", "")] get {
                    const string __id = "getUiHandler.()Landroid/os/Handler;";
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Holder']/constructor[@name='FetchModulesBuilder.Holder' and count(parameter)=8 and parameter[1][@type='com.ralbevex.fetch2core.HandlerWrapper'] and parameter[2][@type='com.ralbevex.fetch2.database.FetchDatabaseManagerWrapper'] and parameter[3][@type='com.ralbevex.fetch2.provider.DownloadProvider'] and parameter[4][@type='com.ralbevex.fetch2.provider.GroupInfoProvider'] and parameter[5][@type='android.os.Handler'] and parameter[6][@type='com.ralbevex.fetch2.downloader.DownloadManagerCoordinator'] and parameter[7][@type='com.ralbevex.fetch2.fetchns.ListenerCoordinator'] and parameter[8][@type='com.ralbevex.fetch2.provider.NetworkInfoProvider']]"
            [Register (".ctor", "(Lcom/ralbevex/fetch2core/HandlerWrapper;Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;Lcom/ralbevex/fetch2/provider/DownloadProvider;Lcom/ralbevex/fetch2/provider/GroupInfoProvider;Landroid/os/Handler;Lcom/ralbevex/fetch2/downloader/DownloadManagerCoordinator;Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;Lcom/ralbevex/fetch2/provider/NetworkInfoProvider;)V", "")]
            public unsafe Holder (global::Com.Ralbevex.Fetch2core.HandlerWrapper handlerWrapper, global::Com.Ralbevex.Fetch2.Database.FetchDatabaseManagerWrapper fetchDatabaseManagerWrapper, global::Com.Ralbevex.Fetch2.Provider.DownloadProvider downloadProvider, global::Com.Ralbevex.Fetch2.Provider.GroupInfoProvider groupInfoProvider, global::Android.OS.Handler? uiHandler, global::Com.Ralbevex.Fetch2.Downloader.DownloadManagerCoordinator downloadManagerCoordinator, global::Com.Ralbevex.Fetch2.Fetchns.ListenerCoordinator listenerCoordinator, global::Com.Ralbevex.Fetch2.Provider.NetworkInfoProvider networkInfoProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // The base constructor is given no handle, so Handle is normally zero here. If a
                // handle is already attached when this body runs, the Java object already exists,
                // and creating another would leave this peer with two Java objects.
                if (Handle != IntPtr.Zero)
                    return;

                // Everything that touches the arguments' handles is inside try, so the KeepAlive
                // calls in finally run even if creation throws.
                try {
                    // Eight slots, in the same order as the eight parameters in the JNI
                    // constructor signature below; the slot index and the signature position must
                    // match.
                    var __args = stackalloc JniArgumentValue [8];
                    // Every argument follows the same rule: a null C# reference becomes a Java
                    // null, otherwise the peer's raw handle is copied. Only uiHandler is declared
                    // nullable in C#, but the code does not reject null for the others either.
                    __args [0] = new JniArgumentValue ((handlerWrapper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handlerWrapper).Handle);
                    __args [1] = new JniArgumentValue ((fetchDatabaseManagerWrapper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchDatabaseManagerWrapper).Handle);
                    __args [2] = new JniArgumentValue ((downloadProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadProvider).Handle);
                    __args [3] = new JniArgumentValue ((groupInfoProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) groupInfoProvider).Handle);
                    // Slot 4 is the fifth signature entry, Landroid/os/Handler;, matching
                    // uiHandler.
                    __args [4] = new JniArgumentValue ((uiHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) uiHandler).Handle);
                    __args [5] = new JniArgumentValue ((downloadManagerCoordinator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadManagerCoordinator).Handle);
                    __args [6] = new JniArgumentValue ((listenerCoordinator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listenerCoordinator).Handle);
                    __args [7] = new JniArgumentValue ((networkInfoProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) networkInfoProvider).Handle);
                    // First of two steps: allocates a Java object of the class registered for
                    // this.GetType() and returns a local reference to it, before any Java
                    // constructor code has run.
                    var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/ralbevex/fetch2core/HandlerWrapper;Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;Lcom/ralbevex/fetch2/provider/DownloadProvider;Lcom/ralbevex/fetch2/provider/GroupInfoProvider;Landroid/os/Handler;Lcom/ralbevex/fetch2/downloader/DownloadManagerCoordinator;Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;Lcom/ralbevex/fetch2/provider/NetworkInfoProvider;)V", this.GetType (), __args);
                    // Attaches the new Java object to this peer and takes over the local
                    // reference. This must happen before FinishCreateInstance, which runs the
                    // constructor on this object's handle.
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    // Second step: runs the Java constructor that matches the signature on the
                    // object just attached, with the same eight arguments. The signature text must
                    // match the one given to StartCreateInstance.
                    _members.InstanceMethods.FinishCreateInstance ("(Lcom/ralbevex/fetch2core/HandlerWrapper;Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;Lcom/ralbevex/fetch2/provider/DownloadProvider;Lcom/ralbevex/fetch2/provider/GroupInfoProvider;Landroid/os/Handler;Lcom/ralbevex/fetch2/downloader/DownloadManagerCoordinator;Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;Lcom/ralbevex/fetch2/provider/NetworkInfoProvider;)V", this, __args);
                } finally {
                    // These keep all eight argument peers alive until both creation steps have
                    // finished, because __args holds only raw handle values that their finalizers
                    // could otherwise release.
                    global::System.GC.KeepAlive (handlerWrapper);
                    global::System.GC.KeepAlive (fetchDatabaseManagerWrapper);
                    global::System.GC.KeepAlive (downloadProvider);
                    global::System.GC.KeepAlive (groupInfoProvider);
                    global::System.GC.KeepAlive (uiHandler);
                    global::System.GC.KeepAlive (downloadManagerCoordinator);
                    global::System.GC.KeepAlive (listenerCoordinator);
                    global::System.GC.KeepAlive (networkInfoProvider);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Holder']/method[@name='component1' and count(parameter)=0]"
            [Register ("component1", "()Lcom/ralbevex/fetch2core/HandlerWrapper;", "")]
            public unsafe global::Com.Ralbevex.Fetch2core.HandlerWrapper Component1 ()
            {
                // Component1 to Component8 each return the value at one position, typed to match
                // the constructor parameter at that position: component1 returns a HandlerWrapper,
                // matching parameter 1.
                const string __id = "component1.()Lcom/ralbevex/fetch2core/HandlerWrapper;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.HandlerWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Holder']/method[@name='component2' and count(parameter)=0]"
            [Register ("component2", "()Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;", "")]
            public unsafe global::Com.Ralbevex.Fetch2.Database.FetchDatabaseManagerWrapper Component2 ()
            {
                // Position 2: FetchDatabaseManagerWrapper, matching the second constructor
                // parameter.
                const string __id = "component2.()Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.FetchDatabaseManagerWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Holder']/method[@name='component3' and count(parameter)=0]"
            [Register ("component3", "()Lcom/ralbevex/fetch2/provider/DownloadProvider;", "")]
            public unsafe global::Com.Ralbevex.Fetch2.Provider.DownloadProvider Component3 ()
            {
                // Position 3: DownloadProvider, the same type that the DownloadProvider property
                // returns.
                const string __id = "component3.()Lcom/ralbevex/fetch2/provider/DownloadProvider;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Provider.DownloadProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Holder']/method[@name='component4' and count(parameter)=0]"
            [Register ("component4", "()Lcom/ralbevex/fetch2/provider/GroupInfoProvider;", "")]
            public unsafe global::Com.Ralbevex.Fetch2.Provider.GroupInfoProvider Component4 ()
            {
                // Position 4: GroupInfoProvider.
                const string __id = "component4.()Lcom/ralbevex/fetch2/provider/GroupInfoProvider;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Provider.GroupInfoProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Holder']/method[@name='component5' and count(parameter)=0]"
            [Register ("component5", "()Landroid/os/Handler;", "")]
            public unsafe global::Android.OS.Handler Component5 ()
            {
                // Position 5: android.os.Handler, matching the uiHandler parameter, which is the
                // only one declared nullable.
                const string __id = "component5.()Landroid/os/Handler;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Holder']/method[@name='component6' and count(parameter)=0]"
            [Register ("component6", "()Lcom/ralbevex/fetch2/downloader/DownloadManagerCoordinator;", "")]
            public unsafe global::Com.Ralbevex.Fetch2.Downloader.DownloadManagerCoordinator Component6 ()
            {
                // Position 6: DownloadManagerCoordinator, from the downloader package.
                const string __id = "component6.()Lcom/ralbevex/fetch2/downloader/DownloadManagerCoordinator;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.DownloadManagerCoordinator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Holder']/method[@name='component7' and count(parameter)=0]"
            [Register ("component7", "()Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;", "")]
            public unsafe global::Com.Ralbevex.Fetch2.Fetchns.ListenerCoordinator Component7 ()
            {
                // Position 7: ListenerCoordinator.
                const string __id = "component7.()Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.ListenerCoordinator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Holder']/method[@name='component8' and count(parameter)=0]"
            [Register ("component8", "()Lcom/ralbevex/fetch2/provider/NetworkInfoProvider;", "")]
            public unsafe global::Com.Ralbevex.Fetch2.Provider.NetworkInfoProvider Component8 ()
            {
                // Position 8: NetworkInfoProvider, the last constructor parameter.
                const string __id = "component8.()Lcom/ralbevex/fetch2/provider/NetworkInfoProvider;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Provider.NetworkInfoProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Holder']/method[@name='copy' and count(parameter)=8 and parameter[1][@type='com.ralbevex.fetch2core.HandlerWrapper'] and parameter[2][@type='com.ralbevex.fetch2.database.FetchDatabaseManagerWrapper'] and parameter[3][@type='com.ralbevex.fetch2.provider.DownloadProvider'] and parameter[4][@type='com.ralbevex.fetch2.provider.GroupInfoProvider'] and parameter[5][@type='android.os.Handler'] and parameter[6][@type='com.ralbevex.fetch2.downloader.DownloadManagerCoordinator'] and parameter[7][@type='com.ralbevex.fetch2.fetchns.ListenerCoordinator'] and parameter[8][@type='com.ralbevex.fetch2.provider.NetworkInfoProvider']]"
            [Register ("copy", "(Lcom/ralbevex/fetch2core/HandlerWrapper;Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;Lcom/ralbevex/fetch2/provider/DownloadProvider;Lcom/ralbevex/fetch2/provider/GroupInfoProvider;Landroid/os/Handler;Lcom/ralbevex/fetch2/downloader/DownloadManagerCoordinator;Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;Lcom/ralbevex/fetch2/provider/NetworkInfoProvider;)Lcom/ralbevex/fetch2/fetchns/FetchModulesBuilder$Holder;", "")]
            public unsafe global::Com.Ralbevex.Fetch2.Fetchns.FetchModulesBuilder.Holder Copy (global::Com.Ralbevex.Fetch2core.HandlerWrapper handlerWrapper, global::Com.Ralbevex.Fetch2.Database.FetchDatabaseManagerWrapper fetchDatabaseManagerWrapper, global::Com.Ralbevex.Fetch2.Provider.DownloadProvider downloadProvider, global::Com.Ralbevex.Fetch2.Provider.GroupInfoProvider groupInfoProvider, global::Android.OS.Handler? uiHandler, global::Com.Ralbevex.Fetch2.Downloader.DownloadManagerCoordinator downloadManagerCoordinator, global::Com.Ralbevex.Fetch2.Fetchns.ListenerCoordinator listenerCoordinator, global::Com.Ralbevex.Fetch2.Provider.NetworkInfoProvider networkInfoProvider)
            {
                // Takes the same eight parameter types in the same order as the constructor and
                // returns a $Holder, so any argument list valid for the constructor is valid here.
                const string __id = "copy.(Lcom/ralbevex/fetch2core/HandlerWrapper;Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;Lcom/ralbevex/fetch2/provider/DownloadProvider;Lcom/ralbevex/fetch2/provider/GroupInfoProvider;Landroid/os/Handler;Lcom/ralbevex/fetch2/downloader/DownloadManagerCoordinator;Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;Lcom/ralbevex/fetch2/provider/NetworkInfoProvider;)Lcom/ralbevex/fetch2/fetchns/FetchModulesBuilder$Holder;";
                try {
                    // Filled in the same order as the constructor's array; a null argument becomes
                    // a Java null in its slot.
                    var __args = stackalloc JniArgumentValue [8];
                    __args [0] = new JniArgumentValue ((handlerWrapper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handlerWrapper).Handle);
                    __args [1] = new JniArgumentValue ((fetchDatabaseManagerWrapper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchDatabaseManagerWrapper).Handle);
                    __args [2] = new JniArgumentValue ((downloadProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadProvider).Handle);
                    __args [3] = new JniArgumentValue ((groupInfoProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) groupInfoProvider).Handle);
                    __args [4] = new JniArgumentValue ((uiHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) uiHandler).Handle);
                    __args [5] = new JniArgumentValue ((downloadManagerCoordinator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadManagerCoordinator).Handle);
                    __args [6] = new JniArgumentValue ((listenerCoordinator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listenerCoordinator).Handle);
                    __args [7] = new JniArgumentValue ((networkInfoProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) networkInfoProvider).Handle);
                    // Runs the Java copy method on this Holder; this object is the receiver and is
                    // not changed by anything on the C# side.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                    // The result is wrapped through Holder's internal constructor, or an existing
                    // peer is reused; it is a separate managed object from this one only if Java
                    // returns a different Java object.
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchModulesBuilder.Holder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // As in the constructor, the eight peers stay reachable until the Java call
                    // has returned, because __args holds their raw handles.
                    global::System.GC.KeepAlive (handlerWrapper);
                    global::System.GC.KeepAlive (fetchDatabaseManagerWrapper);
                    global::System.GC.KeepAlive (downloadProvider);
                    global::System.GC.KeepAlive (groupInfoProvider);
                    global::System.GC.KeepAlive (uiHandler);
                    global::System.GC.KeepAlive (downloadManagerCoordinator);
                    global::System.GC.KeepAlive (listenerCoordinator);
                    global::System.GC.KeepAlive (networkInfoProvider);
                }
            }

        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Modules']"
        [global::Android.Runtime.Register ("com/ralbevex/fetch2/fetchns/FetchModulesBuilder$Modules", DoNotGenerateAcw=true)]
        public sealed partial class Modules : global::Java.Lang.Object
        {
            /// <summary>
            /// Modules wraps com/ralbevex/fetch2/fetchns/FetchModulesBuilder$Modules, the object
            /// that BuildModulesFromPrefs returns. It has eleven getters and an eight-argument
            /// constructor; this property returns its JNI class handle.
            /// </summary>
            internal static new IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1805:Do not initialize unnecessarily", Justification = "<Pending>")]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                // Modules' own member table, so its getters resolve against the $Modules Java
                // class.
                get { return _members; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1805:Do not initialize unnecessarily", Justification = "<Pending>")]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                // Same handle as class_ref for Modules.
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1805:Do not initialize unnecessarily", Justification = "<Pending>")]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                // Managed type the Modules table was built for.
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Used when GetObject wraps a Java Modules object, as in the result of
            /// BuildModulesFromPrefs.
            /// </summary>
            internal Modules (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
            /// <summary>
            /// Resolved by the nested class name with $, as with Holder.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/fetchns/FetchModulesBuilder$Modules", typeof (Modules));

            // Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Modules']/property[@name='downloadInfoUpdater' and @jni-property-name='downloadInfoUpdater']"
            public unsafe global::Com.Ralbevex.Fetch2.Helper.DownloadInfoUpdater DownloadInfoUpdater {
                // DownloadInfoUpdater is not among the constructor parameters, so C# cannot supply
                // it; the getter returns whatever the Java object reports.
                [Register ("getDownloadInfoUpdater", "()Lcom/ralbevex/fetch2/helper/DownloadInfoUpdater;", "")] get {
                    const string __id = "getDownloadInfoUpdater.()Lcom/ralbevex/fetch2/helper/DownloadInfoUpdater;";
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Helper.DownloadInfoUpdater> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Modules']/property[@name='downloadManager' and @jni-property-name='downloadManager']"
            public unsafe global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager DownloadManager {
                // The managed type is the interface IDownloadManager while the JNI signature names
                // the class com/ralbevex/fetch2/downloader/DownloadManager.
                // GetObject<IDownloadManager> returns a peer typed as that interface, so callers
                // see only its interface members.
                [Register ("getDownloadManager", "()Lcom/ralbevex/fetch2/downloader/DownloadManager;", "")] get {
                    const string __id = "getDownloadManager.()Lcom/ralbevex/fetch2/downloader/DownloadManager;";
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Modules']/property[@name='downloadProvider' and @jni-property-name='downloadProvider']"
            public unsafe global::Com.Ralbevex.Fetch2.Provider.DownloadProvider DownloadProvider {
                // Same Java method name and signature as Holder.DownloadProvider, but resolved
                // against the Modules class.
                [Register ("getDownloadProvider", "()Lcom/ralbevex/fetch2/provider/DownloadProvider;", "")] get {
                    const string __id = "getDownloadProvider.()Lcom/ralbevex/fetch2/provider/DownloadProvider;";
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Provider.DownloadProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Modules']/property[@name='fetchConfiguration' and @jni-property-name='fetchConfiguration']"
            public unsafe global::Com.Ralbevex.Fetch2.FetchConfiguration FetchConfiguration {
                // Returns the configuration held by the Java Modules object, the only member here
                // that Holder lacks and that the constructor takes first.
                [Register ("getFetchConfiguration", "()Lcom/ralbevex/fetch2/FetchConfiguration;", "")] get {
                    const string __id = "getFetchConfiguration.()Lcom/ralbevex/fetch2/FetchConfiguration;";
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.FetchConfiguration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Modules']/property[@name='fetchDatabaseManagerWrapper' and @jni-property-name='fetchDatabaseManagerWrapper']"
            public unsafe global::Com.Ralbevex.Fetch2.Database.FetchDatabaseManagerWrapper FetchDatabaseManagerWrapper {
                // Database wrapper from the Java Modules object; also the third constructor
                // parameter.
                [Register ("getFetchDatabaseManagerWrapper", "()Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;", "")] get {
                    const string __id = "getFetchDatabaseManagerWrapper.()Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;";
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.FetchDatabaseManagerWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Modules']/property[@name='groupInfoProvider' and @jni-property-name='groupInfoProvider']"
            public unsafe global::Com.Ralbevex.Fetch2.Provider.GroupInfoProvider GroupInfoProvider {
                // Group info provider; the fifth constructor parameter.
                [Register ("getGroupInfoProvider", "()Lcom/ralbevex/fetch2/provider/GroupInfoProvider;", "")] get {
                    const string __id = "getGroupInfoProvider.()Lcom/ralbevex/fetch2/provider/GroupInfoProvider;";
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Provider.GroupInfoProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Modules']/property[@name='handlerWrapper' and @jni-property-name='handlerWrapper']"
            public unsafe global::Com.Ralbevex.Fetch2core.HandlerWrapper HandlerWrapper {
                // HandlerWrapper from the fetch2core package; the second constructor parameter.
                [Register ("getHandlerWrapper", "()Lcom/ralbevex/fetch2core/HandlerWrapper;", "")] get {
                    const string __id = "getHandlerWrapper.()Lcom/ralbevex/fetch2core/HandlerWrapper;";
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.HandlerWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Modules']/property[@name='listenerCoordinator' and @jni-property-name='listenerCoordinator']"
            public unsafe global::Com.Ralbevex.Fetch2.Fetchns.ListenerCoordinator ListenerCoordinator {
                // ListenerCoordinator; the eighth and last constructor parameter.
                [Register ("getListenerCoordinator", "()Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;", "")] get {
                    const string __id = "getListenerCoordinator.()Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;";
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.ListenerCoordinator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Modules']/property[@name='networkInfoProvider' and @jni-property-name='networkInfoProvider']"
            public unsafe global::Com.Ralbevex.Fetch2.Provider.NetworkInfoProvider NetworkInfoProvider {
                // Unlike in Holder, NetworkInfoProvider is not a constructor parameter here, so
                // its value comes only from the Java side.
                [Register ("getNetworkInfoProvider", "()Lcom/ralbevex/fetch2/provider/NetworkInfoProvider;", "")] get {
                    const string __id = "getNetworkInfoProvider.()Lcom/ralbevex/fetch2/provider/NetworkInfoProvider;";
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Provider.NetworkInfoProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Modules']/property[@name='priorityListProcessor' and @jni-property-name='priorityListProcessor']"
            public unsafe global::Com.Ralbevex.Fetch2.Helper.IPriorityListProcessor PriorityListProcessor {
                // As with DownloadManager, the C# type is the interface IPriorityListProcessor
                // while the signature names the class
                // com/ralbevex/fetch2/helper/PriorityListProcessor; this value is not a
                // constructor parameter either.
                [Register ("getPriorityListProcessor", "()Lcom/ralbevex/fetch2/helper/PriorityListProcessor;", "")] get {
                    const string __id = "getPriorityListProcessor.()Lcom/ralbevex/fetch2/helper/PriorityListProcessor;";
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Helper.IPriorityListProcessor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Modules']/property[@name='uiHandler' and @jni-property-name='uiHandler']"
            public unsafe global::Android.OS.Handler UiHandler {
                // Returns the handler passed as the sixth constructor argument position; a Java
                // null gives a C# null.
                [Register ("getUiHandler", "()Landroid/os/Handler;", "")] get {
                    const string __id = "getUiHandler.()Landroid/os/Handler;";
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchModulesBuilder.Modules']/constructor[@name='FetchModulesBuilder.Modules' and count(parameter)=8 and parameter[1][@type='com.ralbevex.fetch2.FetchConfiguration'] and parameter[2][@type='com.ralbevex.fetch2core.HandlerWrapper'] and parameter[3][@type='com.ralbevex.fetch2.database.FetchDatabaseManagerWrapper'] and parameter[4][@type='com.ralbevex.fetch2.provider.DownloadProvider'] and parameter[5][@type='com.ralbevex.fetch2.provider.GroupInfoProvider'] and parameter[6][@type='android.os.Handler'] and parameter[7][@type='com.ralbevex.fetch2.downloader.DownloadManagerCoordinator'] and parameter[8][@type='com.ralbevex.fetch2.fetchns.ListenerCoordinator']]"
            [Register (".ctor", "(Lcom/ralbevex/fetch2/FetchConfiguration;Lcom/ralbevex/fetch2core/HandlerWrapper;Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;Lcom/ralbevex/fetch2/provider/DownloadProvider;Lcom/ralbevex/fetch2/provider/GroupInfoProvider;Landroid/os/Handler;Lcom/ralbevex/fetch2/downloader/DownloadManagerCoordinator;Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;)V", "")]
            public unsafe Modules (global::Com.Ralbevex.Fetch2.FetchConfiguration fetchConfiguration, global::Com.Ralbevex.Fetch2core.HandlerWrapper handlerWrapper, global::Com.Ralbevex.Fetch2.Database.FetchDatabaseManagerWrapper fetchDatabaseManagerWrapper, global::Com.Ralbevex.Fetch2.Provider.DownloadProvider downloadProvider, global::Com.Ralbevex.Fetch2.Provider.GroupInfoProvider groupInfoProvider, global::Android.OS.Handler? uiHandler, global::Com.Ralbevex.Fetch2.Downloader.DownloadManagerCoordinator downloadManagerCoordinator, global::Com.Ralbevex.Fetch2.Fetchns.ListenerCoordinator listenerCoordinator) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Skips creation when a Java object is already attached, as in Holder's
                // constructor, so a peer is never given a second Java object.
                if (Handle != IntPtr.Zero)
                    return;

                // The finally block must cover every use of the argument handles, including a
                // failed creation.
                try {
                    // Eight slots, but in a different order from Holder: FetchConfiguration comes
                    // first and NetworkInfoProvider is absent.
                    var __args = stackalloc JniArgumentValue [8];
                    // Slot 0 must be the configuration to match the first entry of the signature;
                    // nulls in any slot reach Java as null.
                    __args [0] = new JniArgumentValue ((fetchConfiguration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchConfiguration).Handle);
                    __args [1] = new JniArgumentValue ((handlerWrapper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handlerWrapper).Handle);
                    __args [2] = new JniArgumentValue ((fetchDatabaseManagerWrapper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchDatabaseManagerWrapper).Handle);
                    __args [3] = new JniArgumentValue ((downloadProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadProvider).Handle);
                    __args [4] = new JniArgumentValue ((groupInfoProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) groupInfoProvider).Handle);
                    __args [5] = new JniArgumentValue ((uiHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) uiHandler).Handle);
                    __args [6] = new JniArgumentValue ((downloadManagerCoordinator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadManagerCoordinator).Handle);
                    __args [7] = new JniArgumentValue ((listenerCoordinator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listenerCoordinator).Handle);
                    // Allocates an uninitialized Java object of the class mapped to this.GetType()
                    // and returns a local reference to it.
                    var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/ralbevex/fetch2/FetchConfiguration;Lcom/ralbevex/fetch2core/HandlerWrapper;Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;Lcom/ralbevex/fetch2/provider/DownloadProvider;Lcom/ralbevex/fetch2/provider/GroupInfoProvider;Landroid/os/Handler;Lcom/ralbevex/fetch2/downloader/DownloadManagerCoordinator;Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;)V", this.GetType (), __args);
                    // Attaches that reference as this peer's handle before the constructor runs,
                    // so FinishCreateInstance can target this object.
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    // Runs the matching Java constructor with the same arguments; if it throws,
                    // the exception surfaces here and the finally block still runs.
                    _members.InstanceMethods.FinishCreateInstance ("(Lcom/ralbevex/fetch2/FetchConfiguration;Lcom/ralbevex/fetch2core/HandlerWrapper;Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;Lcom/ralbevex/fetch2/provider/DownloadProvider;Lcom/ralbevex/fetch2/provider/GroupInfoProvider;Landroid/os/Handler;Lcom/ralbevex/fetch2/downloader/DownloadManagerCoordinator;Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;)V", this, __args);
                } finally {
                    // Keeps each of the eight argument peers reachable until creation has fully
                    // finished, since __args holds only raw handle values.
                    global::System.GC.KeepAlive (fetchConfiguration);
                    global::System.GC.KeepAlive (handlerWrapper);
                    global::System.GC.KeepAlive (fetchDatabaseManagerWrapper);
                    global::System.GC.KeepAlive (downloadProvider);
                    global::System.GC.KeepAlive (groupInfoProvider);
                    global::System.GC.KeepAlive (uiHandler);
                    global::System.GC.KeepAlive (downloadManagerCoordinator);
                    global::System.GC.KeepAlive (listenerCoordinator);
                }
            }

        }
    }
}
