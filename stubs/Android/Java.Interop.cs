// Stand-in for Java.Interop (JNI references, argument values, peer members): no Java here; a call
// on a class or object of a replaced Java library reaches its replacement (JniObjects), any other
// answers its default.
using System;

namespace Java.Interop
{
	public partial struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }

	}

	public partial struct JniArgumentValue
	{
		internal readonly long value;
		internal readonly double real;

		public JniArgumentValue (IntPtr value) { this.value = (long) value; real = 0; }
		public JniArgumentValue (bool value) { this.value = value ? 1 : 0; real = 0; }
		public JniArgumentValue (int value) { this.value = value; real = 0; }
		public JniArgumentValue (long value) { this.value = value; real = 0; }
		public JniArgumentValue (double value) { this.value = 0; real = value; }
	}

	public partial interface IJavaPeerable : IDisposable
	{
		JniObjectReference PeerReference { get; }
		JniPeerMembers JniPeerMembers { get; }
	}

	public partial class JniType
	{
		readonly string name;

		public JniType (string name)
		{
			this.name = name;
		}

		// Only a replaced Java library's classes are loaded here; any other class reference stays null.
		public JniObjectReference PeerReference => new JniObjectReference (JniObjects.ToHandle (JniObjects.FindClass (name)));

		internal Type? Class => JniObjects.FindClass (name);
	}

	public partial class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields (this);
			StaticFields = new JniStaticFields (this);
		}

		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		public partial class JniInstanceMethods
		{
			readonly JniPeerMembers members;

			internal JniInstanceMethods (JniPeerMembers members) { this.members = members; }

			public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) => new JniObjectReference (JniObjects.Create (members.JniPeerType.Class, constructorSignature, parameters));
			public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }

			unsafe long call (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				var (name, signature) = JniObjects.Member (encodedMember);
				return JniObjects.Result (JniObjects.Call (self.PeerReference.Handle, false, name, signature, parameters));
			}

			public unsafe void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => call (encodedMember, self, parameters);
			public unsafe bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => call (encodedMember, self, parameters) != 0;
			public unsafe int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int) call (encodedMember, self, parameters);
			public unsafe long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => call (encodedMember, self, parameters);
			public unsafe double InvokeVirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
			public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => new JniObjectReference (new IntPtr (call (encodedMember, self, parameters)));

			public unsafe void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => call (encodedMember, self, parameters);
			public unsafe bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => call (encodedMember, self, parameters) != 0;
			public unsafe int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int) call (encodedMember, self, parameters);
			public unsafe long InvokeAbstractInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => call (encodedMember, self, parameters);
			public unsafe JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => new JniObjectReference (new IntPtr (call (encodedMember, self, parameters)));

			public unsafe void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => call (encodedMember, self, parameters);
			public unsafe bool InvokeNonvirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => call (encodedMember, self, parameters) != 0;
			public unsafe int InvokeNonvirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int) call (encodedMember, self, parameters);
			public unsafe long InvokeNonvirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => call (encodedMember, self, parameters);
			public unsafe JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => new JniObjectReference (new IntPtr (call (encodedMember, self, parameters)));
		}

		public partial class JniStaticMethods
		{
			readonly JniPeerMembers members;

			internal JniStaticMethods (JniPeerMembers members) { this.members = members; }

			unsafe long call (string encodedMember, JniArgumentValue* parameters)
			{
				var (name, signature) = JniObjects.Member (encodedMember);
				return JniObjects.Result (JniObjects.Call (members.JniPeerType.PeerReference.Handle, true, name, signature, parameters));
			}

			public unsafe void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => call (encodedMember, parameters);
			public unsafe bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => call (encodedMember, parameters) != 0;
			public unsafe int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters) => (int) call (encodedMember, parameters);
			public unsafe long InvokeInt64Method (string encodedMember, JniArgumentValue* parameters) => call (encodedMember, parameters);
			public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => new JniObjectReference (new IntPtr (call (encodedMember, parameters)));
		}

		public partial class JniInstanceFields
		{
			internal JniInstanceFields (JniPeerMembers members) { }

			public long GetInt64Value (string encodedMember, IJavaPeerable self) => default;
			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) => default;
			public void SetValue (string encodedMember, IJavaPeerable self, long value) { }
			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) { }
		}

		public partial class JniStaticFields
		{
			readonly JniPeerMembers members;

			internal JniStaticFields (JniPeerMembers members) { this.members = members; }

			public JniObjectReference GetObjectValue (string encodedMember) => new JniObjectReference (JniObjects.GetStaticField (members.JniPeerType.Class, JniObjects.Member (encodedMember).Name));
		}
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
	public partial class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute (string [] typeParameters)
		{
			TypeParameters = typeParameters;
		}

		public string [] TypeParameters { get; }
	}

	// Registers where the managed peer types of Java packages are found; no Java here ever asks.
	public static partial class TypeManager
	{
		public static void RegisterPackages (string [] packages, Converter<string, Type> [] lookups)
		{
		}

		// Each mapping reads "java/name:Managed.Type.Name".
		public static string? LookupTypeMapping (string [] mappings, string javaType)
		{
			foreach (var mapping in mappings) {
				int colon = mapping.IndexOf (':');
				if (colon > 0 && string.CompareOrdinal (mapping, 0, javaType, 0, colon) == 0 && javaType.Length == colon)
					return mapping.Substring (colon + 1);
			}
			return null;
		}
	}
}
