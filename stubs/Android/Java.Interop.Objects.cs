// Stand-in for the Java side of JNI, for the Java libraries that have a replacement in stubs/: the
// classes it declares ([JavaClass]), the handles of its objects and of the managed peers handed to
// it, and the bindings' calls on them (member name and JNI signature), answered by its members of
// that name. Any other class has no handle and its calls answer their default.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using Android.Runtime;

namespace Java.Interop
{
	/// <summary>Marks a class (or enum) of a Java library's replacement as the Java class of that JNI name.</summary>
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Enum, AllowMultiple = false)]
	public sealed partial class JavaClassAttribute : Attribute
	{
		public JavaClassAttribute (string name)
		{
			Name = name;
		}

		public string Name { get; }
	}

	public static partial class JniObjects
	{
		static readonly object gate = new object ();
		static readonly Dictionary<string, Type> classes = new Dictionary<string, Type> ();
		static readonly HashSet<string> packages = new HashSet<string> ();
		static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr> (ReferenceEqualityComparer.Instance);
		static readonly Dictionary<Type, bool> crossing = new Dictionary<Type, bool> ();
		static readonly List<(string Name, string Signature)> methods = new List<(string, string)> ();
		static long last;
		static bool scanned;

		/// <summary>The class of a JNI name that a replacement in the app's folder declares, else null.</summary>
		public static Type? FindClass (string? name)
		{
			if (name == null)
				return null;
			lock (gate) {
				if (!scanned)
					scan ();
				scanned = true;
				return classes.TryGetValue (name, out var type) ? type : null;
			}
		}

		// The app's assemblies that use Mono.Android (the app, its bindings and their libraries'
		// replacements), loaded from the app's folder as its package would hold them, and the
		// classes they declare.
		static void scan ()
		{
			var loaded = new HashSet<string?> (AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetName ().Name));
			var files = ((AppContext.GetData ("TRUSTED_PLATFORM_ASSEMBLIES") as string) ?? "").Split (Path.PathSeparator);
			foreach (var file in files.Where (f => f.StartsWith (AppContext.BaseDirectory, StringComparison.Ordinal) && !loaded.Contains (Path.GetFileNameWithoutExtension (f)))) {
				try {
					using (var reader = new PEReader (File.OpenRead (file))) {
						var metadata = reader.GetMetadataReader ();
						if (!metadata.AssemblyReferences.Any (r => metadata.GetString (metadata.GetAssemblyReference (r).Name) == "Mono.Android"))
							continue;
					}
					Assembly.Load (AssemblyName.GetAssemblyName (file));
				} catch (Exception) {
				}
			}
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ().Where (a => a.GetReferencedAssemblies ().Any (r => r.Name == "Mono.Android"))) {
				Type [] types;
				try { types = assembly.GetTypes (); }
				catch (ReflectionTypeLoadException e) { types = e.Types.Where (t => t != null).ToArray ()!; }
				foreach (var type in types) {
					var name = type.GetCustomAttribute<JavaClassAttribute> ()?.Name;
					if (name != null) {
						classes [name] = type;
						packages.Add (name.Substring (0, name.LastIndexOf ('/') + 1));
						crossing.Clear ();
					}
				}
			}
		}

		/// <summary>
		/// A handle for a Java-side object (a replacement's object or class, a string) or a managed
		/// peer; every string gets a handle of its own (it goes with the local reference).
		/// </summary>
		public static IntPtr ToHandle (object? value)
		{
			if (value == null)
				return IntPtr.Zero;
			lock (gate) {
				if (!(value is string) && handles.TryGetValue (value, out var handle))
					return handle;
				handle = new IntPtr (++last);
				objects [handle] = value;
				if (!(value is string))
					handles [value] = handle;
				return handle;
			}
		}

		public static object? FromHandle (IntPtr handle)
		{
			lock (gate)
				return objects.TryGetValue (handle, out var value) ? value : null;
		}

		/// <summary>Drops a string's handle (its local reference deleted); other objects keep theirs.</summary>
		public static void Release (IntPtr handle)
		{
			lock (gate) {
				if (objects.TryGetValue (handle, out var value) && value is string)
					objects.Remove (handle);
			}
		}

		/// <summary>
		/// The handle of a managed peer whose class implements or extends a type of a replacement's
		/// Java package (so the library can call it back), else none.
		/// </summary>
		internal static IntPtr PeerHandle (Java.Lang.Object peer)
		{
			var type = peer.GetType ();
			bool crosses;
			lock (gate) {
				if (!crossing.TryGetValue (type, out crosses)) {
					var names = type.GetInterfaces ().Concat (bases (type)).Select (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name);
					crossing [type] = crosses = names.Any (n => n != null && packages.Contains (n.Substring (0, n.LastIndexOf ('/') + 1)));
				}
			}
			return crosses ? ToHandle (peer) : IntPtr.Zero;
		}

		static IEnumerable<Type> bases (Type type)
		{
			for (var t = type.BaseType; t != null; t = t.BaseType)
				yield return t;
		}

		/// <summary>
		/// The managed object for a handle as type: the peer itself when it is one, else a binding
		/// peer of that type on the handle (an interface's invoker, or a proxy when the binding has
		/// none).
		/// </summary>
		public static object? GetObject (IntPtr handle, Type type)
		{
			var target = FromHandle (handle);
			if (target == null || type.IsInstanceOfType (target))
				return target;
			var peer = type;
			if (type.IsInterface || type.IsAbstract) {
				var invoker = type.GetCustomAttribute<RegisterAttribute> (false)?.Connector;
				peer = (string.IsNullOrEmpty (invoker) ? null : type.Assembly.GetType (invoker)) ?? type.Assembly.GetType (type.FullName + "Invoker");
				if (peer == null)
					return type.IsInterface ? JniInterfaceProxy.Create (type, handle) : null;
			}
			return Activator.CreateInstance (peer, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, JniHandleOwnership.DoNotTransfer }, null);
		}

		public static IntPtr GetMethodID (string name, string signature)
		{
			lock (gate) {
				var index = methods.IndexOf ((name, signature));
				if (index < 0) {
					methods.Add ((name, signature));
					index = methods.Count - 1;
				}
				return new IntPtr (index + 1);
			}
		}

		internal static (string Name, string Signature) Method (IntPtr id)
		{
			lock (gate)
				return methods [(int) id - 1];
		}

		/// <summary>Splits "name.(signature)" as the peer members encode a member.</summary>
		internal static (string Name, string Signature) Member (string encodedMember)
		{
			var dot = encodedMember.IndexOf ('.');
			return (encodedMember.Substring (0, dot), encodedMember.Substring (dot + 1));
		}

		/// <summary>A new object of a replacement's class, by the constructor that takes as many arguments.</summary>
		internal static unsafe IntPtr Create (Type? type, string signature, JniArgumentValue* args)
		{
			if (type == null)
				return IntPtr.Zero;
			var values = arguments (signature, args, out _);
			var constructor = type.GetConstructors ().First (c => c.GetParameters ().Length == values.Length);
			return ToHandle (constructor.Invoke (values));
		}

		/// <summary>
		/// Calls a method of the Java-side object of a handle (or of a class, for a static call)
		/// by its Java name; answers null when the handle holds no such object.
		/// </summary>
		internal static unsafe object? Call (IntPtr self, bool isStatic, string name, string signature, JniArgumentValue* args)
		{
			var target = FromHandle (self);
			var type = isStatic ? target as Type : target?.GetType ();
			if (type == null || !type.IsDefined (typeof (JavaClassAttribute), true))
				return null;
			var values = arguments (signature, args, out _);
			var flags = BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
			var method = type.GetMethods (flags).FirstOrDefault (m => same (m.Name, name) && m.GetParameters ().Length == values.Length);
			if (method == null)
				throw new MissingMethodException (type.FullName, name + signature);
			try {
				return method.Invoke (isStatic ? null : target, values);
			} catch (TargetInvocationException e) when (e.InnerException != null) {
				throw e.InnerException;
			}
		}

		/// <summary>A static field of a replacement's class (an enum's constant) by its Java name.</summary>
		internal static IntPtr GetStaticField (Type? type, string name)
		{
			var member = type?.GetMembers (BindingFlags.Public | BindingFlags.Static).FirstOrDefault (m => same (m.Name, name) && (m is FieldInfo || m is PropertyInfo));
			return ToHandle (member is FieldInfo field ? field.GetValue (null) : (member as PropertyInfo)?.GetValue (null));
		}

		// Java and C# names match without case and underscores: getFile and get_File, HIGH and High.
		static bool same (string member, string javaName) => string.Equals (member.Replace ("_", ""), javaName.Replace ("_", ""), StringComparison.OrdinalIgnoreCase);

		static unsafe object? [] arguments (string signature, JniArgumentValue* args, out char returns)
		{
			var values = new List<object?> ();
			var i = 1;
			while (signature [i] != ')') {
				var start = i;
				while (signature [i] == '[')
					i++;
				if (signature [i] == 'L')
					i = signature.IndexOf (';', i);
				var arg = args [values.Count];
				values.Add ((signature [start], signature [i]) switch {
					('Z', _) => arg.value != 0,
					('I', _) => (int) arg.value,
					('J', _) => arg.value,
					('F', _) => (float) arg.real,
					('D', _) => arg.real,
					_ => FromHandle (new IntPtr (arg.value)),
				});
				i++;
			}
			returns = signature [i + 1];
			return values.ToArray ();
		}

		/// <summary>A method's result as its JNI return type says: a handle for an object.</summary>
		internal static long Result (object? value) => value switch {
			null => 0,
			bool b => b ? 1 : 0,
			int n => n,
			long n => n,
			_ => (long) ToHandle (value),
		};
	}

	/// <summary>
	/// An interface peer for a handle when the binding has no invoker for it: each member makes
	/// the JNI call its [Register] names on the handle.
	/// </summary>
	public class JniInterfaceProxy : DispatchProxy
	{
		IntPtr handle;

		internal static object Create (Type type, IntPtr handle)
		{
			var proxy = (JniInterfaceProxy) DispatchProxy.Create (type, typeof (JniInterfaceProxy));
			proxy.handle = handle;
			return proxy;
		}

		protected override unsafe object? Invoke (MethodInfo? method, object? []? args)
		{
			if (method!.Name == "get_Handle")
				return handle;
			if (method.Name == "get_PeerReference")
				return new JniObjectReference (handle);
			var register = method.GetCustomAttribute<RegisterAttribute> ();
			var returns = method.ReturnType;
			if (register?.Signature == null || args?.Length > 0)
				return returns.IsValueType && returns != typeof (void) ? Activator.CreateInstance (returns) : null;
			var value = JniObjects.Call (handle, false, register.Name, register.Signature, null);
			if (value == null || returns.IsInstanceOfType (value))
				return value;
			return returns.IsValueType ? Convert.ChangeType (value, returns) : JniObjects.GetObject (JniObjects.ToHandle (value), returns);
		}
	}
}
