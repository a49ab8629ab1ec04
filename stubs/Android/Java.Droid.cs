// Stand-in for the Java.Lang and Java.Util.Concurrent members the head's cast and download services
// call (futures, time units, number values).
using System;
using System.Threading.Tasks;

namespace Java.Lang
{
	public partial class Object
	{
		// A Java string comes back as its text.
		public static explicit operator string? (Object? value)
		{
			return value?.ToString ();
		}

		// A string given where a Java object is wanted is a java.lang.String.
		public static implicit operator Object? (string? value)
		{
			return value == null ? null : new String (value);
		}
	}

	public partial class Number
	{
		// With no Java object behind the peer, the JNI call answers its default.
		public virtual long LongValue () => 0;
	}

	public partial class Integer
	{
		public Integer (int value) => Value = value;

		public int Value { get; }

		public static Class Type { get; } = Class.FromType (typeof (int));

		public override long LongValue () => Value;
	}

	public sealed partial class Class
	{
		// The method of that name declared by the class (the stand-in's own .NET methods);
		// NoSuchMethodException when there is none.
		public Java.Lang.Reflect.Method GetDeclaredMethod (string name, params Class[] parameterTypes)
		{
			var method = Type.GetMethod (name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
			return method == null ? throw new NoSuchMethodException (name) : new Java.Lang.Reflect.Method (method);
		}
	}

	public partial class NoSuchMethodException : ReflectiveOperationException
	{
		public NoSuchMethodException (string message) : base (message) { }
	}

	public partial class Long
	{
		public static string ToString (long l) => l.ToString (System.Globalization.CultureInfo.InvariantCulture);
	}

	public sealed partial class StringBuilder : Object
	{
		private readonly System.Text.StringBuilder text = new System.Text.StringBuilder ();

		public StringBuilder Append (string? str)
		{
			text.Append (str ?? "null");
			return this;
		}

		public override string ToString () => text.ToString ();
	}
}

namespace Java.Util.Concurrent
{
	public sealed partial class TimeUnit : Java.Lang.Enum
	{
		TimeUnit (string name)
			: base (IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			Name = name;
		}

		public string Name { get; }

		public static TimeUnit Seconds { get; } = new TimeUnit ("SECONDS");

		public override string ToString () => Name;
	}

	public partial interface IFuture
	{
		// The future of a Java call: with no Java here, none is cancelled and the wait answers null.
		bool IsCancelled => false;

		Java.Lang.Object? Get (long timeout, TimeUnit? unit) => null;
	}

	public static partial class FutureExtensions
	{
		// Waits for the future off the calling thread.
		public static Task<Java.Lang.Object?> GetAsync (this IFuture future, long timeout, TimeUnit unit)
		{
			return Task.Run (() => future.Get (timeout, unit));
		}
	}
}

namespace Java.Lang.Reflect
{
	public sealed partial class Method : Java.Lang.Object
	{
		private readonly System.Reflection.MethodInfo info;

		internal Method (System.Reflection.MethodInfo info) => this.info = info;

		public bool Accessible { get; set; }

		public Java.Lang.Object? Invoke (Java.Lang.Object? obj, params Java.Lang.Object[] args)
		{
			var parameters = info.GetParameters ();
			var values = new object?[args.Length];
			for (int i = 0; i < args.Length; i++) {
				values[i] = args[i] is Java.Lang.Integer number && parameters[i].ParameterType != typeof (Java.Lang.Integer) ? Convert.ChangeType (number.Value, parameters[i].ParameterType) : args[i];
			}
			return info.Invoke (obj, values) as Java.Lang.Object;
		}
	}
}

namespace Java.IO
{
	public partial class FileOutputStream : Java.Lang.Object
	{
		private readonly System.IO.FileStream stream;

		public FileOutputStream (string name)
		{
			stream = new System.IO.FileStream (name, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
		}

		public void Write (byte[] b, int off, int len) => stream.Write (b, off, len);

		protected override void Dispose (bool disposing)
		{
			if (disposing) {
				stream.Dispose ();
			}
			base.Dispose (disposing);
		}
	}
}

namespace Java.Nio
{
	public abstract partial class Buffer : Java.Lang.Object
	{
		private protected int position;

		private protected int limit;

		public int Remaining () => limit - position;

		public Buffer Rewind ()
		{
			position = 0;
			return this;
		}
	}

	// A heap byte buffer: bytes are put and read at its position.
	public abstract partial class ByteBuffer : Buffer
	{
		private byte[] data = System.Array.Empty<byte> ();

		public static ByteBuffer Allocate (int capacity)
		{
			return new HeapByteBuffer { data = new byte[capacity], limit = capacity };
		}

		public ByteBuffer Put (sbyte b)
		{
			data[position++] = (byte)b;
			return this;
		}

		public ByteBuffer Get (byte[] dst)
		{
			System.Array.Copy (data, position, dst, 0, dst.Length);
			position += dst.Length;
			return this;
		}

		private sealed class HeapByteBuffer : ByteBuffer
		{
		}
	}
}
