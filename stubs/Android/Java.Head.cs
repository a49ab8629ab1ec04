// Stand-in for the Java.Lang/IO/Util/Math/Net/Nio members the Android head calls, worked in .NET
// (files, locales, numbers, addresses).
using System;
using System.Globalization;
using System.Linq;

namespace Java.Lang
{
    public partial interface ICharSequence : Android.Runtime.IJavaObject
    {
        int Length();
        char CharAt(int index);
    }

    public partial interface IRunnable : Android.Runtime.IJavaObject
    {
        void Run();
    }

    public sealed partial class String : Object, ICharSequence
    {
        private readonly string value;
        public String(string value) => this.value = value ?? string.Empty;
        public int Length() => value.Length;
        public char CharAt(int index) => value[index];
        public override string ToString() => value;
    }

    public sealed partial class Boolean : Object
    {
        public Boolean(bool value) => Value = value;
        public bool Value { get; }
        public bool BooleanValue() => Value;
        public override string ToString() => Value ? "true" : "false";
    }

    public sealed partial class Void : Object { }

    public partial class Object
    {
        public Class Class => Class.FromType(GetType());
    }

    public partial class NoSuchFieldException : ReflectiveOperationException
    {
        public NoSuchFieldException(string message) : base(message) { }
    }

    public partial class ReflectiveOperationException : Exception
    {
        public ReflectiveOperationException(string message) : base(message) { }
    }

    public sealed partial class Class : Object
    {
        /// <summary>
        /// The field of that name declared by the class (the stand-in's own .NET fields);
        /// NoSuchFieldException when there is none.
        /// </summary>
        public Java.Lang.Reflect.Field GetDeclaredField(string name)
        {
            var field = Type.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
            return field == null ? throw new NoSuchFieldException(name) : new Java.Lang.Reflect.Field(field);
        }

        private Class(Type type) => Type = type;
        public Type Type { get; }
        public string Name => Type.FullName;
        public string SimpleName => Type.Name;
        public static Class FromType(Type type) => new Class(type);
        public bool IsInstance(Object obj) => obj != null && Type.IsInstanceOfType(obj);
    }

    public partial class Number
    {
        protected Number() { }
    }

    public partial class Integer
    {
        public static int ReverseBytes(int i) => System.Buffers.Binary.BinaryPrimitives.ReverseEndianness(i);
    }

    public partial class Thread : Object
    {
        [ThreadStatic] private static Thread current;
        private Thread(System.Threading.Thread thread) => ManagedThread = thread;
        public System.Threading.Thread ManagedThread { get; }
        public string Name => ManagedThread.Name;
        public static Thread CurrentThread() => current ??= new Thread(System.Threading.Thread.CurrentThread);
    }
}

namespace Java.IO
{
    public partial class File
    {
        private readonly string path;

        public File(string pathname) => path = pathname;
        public File(string parent, string child) => path = System.IO.Path.Combine(parent ?? string.Empty, child);
        public File(File parent, string child) : this(parent?.path, child) { }

        public string Path => path;
        public string AbsolutePath => System.IO.Path.GetFullPath(path);
        public string CanonicalPath => AbsolutePath;
        public string Name => System.IO.Path.GetFileName(path.TrimEnd('/'));
        public string Parent => System.IO.Path.GetDirectoryName(path.TrimEnd('/'));
        public File ParentFile => Parent == null ? null : new File(Parent);
        public bool IsDirectory => System.IO.Directory.Exists(path);
        public bool IsFile => System.IO.File.Exists(path);
        public long FreeSpace => drive().TotalFreeSpace;
        public long UsableSpace => drive().AvailableFreeSpace;
        public long TotalSpace => drive().TotalSize;
        public string GetAbsolutePath() => AbsolutePath;
        public bool Exists() => IsDirectory || IsFile;
        public bool CanWrite() => Exists();
        public bool CanRead() => Exists();
        public long Length() => IsFile ? new System.IO.FileInfo(path).Length : 0;
        public long LastModified() => Exists() ? new DateTimeOffset(System.IO.File.GetLastWriteTimeUtc(path)).ToUnixTimeMilliseconds() : 0;
        public bool Mkdirs() { if (IsDirectory) return false; System.IO.Directory.CreateDirectory(path); return true; }
        public bool Mkdir() => Mkdirs();
        public bool Delete()
        {
            if (IsFile) { System.IO.File.Delete(path); return true; }
            if (IsDirectory && !System.IO.Directory.EnumerateFileSystemEntries(path).Any()) { System.IO.Directory.Delete(path); return true; }
            return false;
        }
        public bool RenameTo(File dest)
        {
            try { if (IsDirectory) System.IO.Directory.Move(path, dest.path); else System.IO.File.Move(path, dest.path, true); return true; }
            catch (System.IO.IOException) { return false; }
        }
        public File[] ListFiles() => IsDirectory ? System.IO.Directory.GetFileSystemEntries(path).Select(p => new File(p)).ToArray() : null;
        public string[] List() => IsDirectory ? System.IO.Directory.GetFileSystemEntries(path).Select(System.IO.Path.GetFileName).ToArray() : null;
        public override string ToString() => path;

        private System.IO.DriveInfo drive() => new System.IO.DriveInfo(System.IO.Path.GetPathRoot(AbsolutePath) ?? "/");
    }
}

namespace Java.Util
{
    public sealed partial class Locale : Java.Lang.Object
    {
        private readonly CultureInfo culture;
        private Locale(CultureInfo culture) => this.culture = culture;
        public Locale(string language) : this(CultureInfo.GetCultureInfo(language)) { }
        public Locale(string language, string country) : this(CultureInfo.GetCultureInfo(string.IsNullOrEmpty(country) ? language : language + "-" + country)) { }

        public static Locale Default => new Locale(CultureInfo.CurrentCulture);
        public static Locale Us => new Locale(CultureInfo.GetCultureInfo("en-US"));
        public static Locale English => new Locale(CultureInfo.GetCultureInfo("en"));
        public static Locale ForLanguageTag(string languageTag) => new Locale(CultureInfo.GetCultureInfo(languageTag));

        public string Language => culture.TwoLetterISOLanguageName;
        public string Country => culture.Name.Contains('-') ? culture.Name.Substring(culture.Name.IndexOf('-') + 1) : string.Empty;
        public string DisplayName => culture.DisplayName;
        public string DisplayLanguage => culture.Parent.DisplayName;
        public string ISO3Language => culture.ThreeLetterISOLanguageName;
        public string ISO3Country => Country;
        public string ToLanguageTag() => culture.Name;
        public override string ToString() => culture.Name.Replace('-', '_');
    }

    public sealed partial class Currency : Java.Lang.Object
    {
        private Currency(string code) => CurrencyCode = code;
        public string CurrencyCode { get; }
        public string Symbol => CultureInfo.GetCultures(CultureTypes.SpecificCultures).Select(c => new RegionInfo(c.Name)).FirstOrDefault(r => r.ISOCurrencySymbol == CurrencyCode)?.CurrencySymbol ?? CurrencyCode;
        public static Currency GetInstance(string currencyCode) => new Currency(currencyCode);
        public static Currency GetInstance(Locale locale) => new Currency(new RegionInfo(locale.ToLanguageTag()).ISOCurrencySymbol);
    }
}

namespace Java.Math
{
    public partial class BigInteger : Java.Lang.Number
    {
        private readonly System.Numerics.BigInteger value;
        private BigInteger(System.Numerics.BigInteger value) => this.value = value;
        public static BigInteger ValueOf(long val) => new BigInteger(val);
        public byte[] ToByteArray() => value.ToByteArray(isUnsigned: false, isBigEndian: true);
        public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
    }

    public partial class BigDecimal : Java.Lang.Number
    {
        private readonly decimal value;
        public BigDecimal(double val) => value = (decimal)val;
        public BigDecimal(string val) => value = decimal.Parse(val, CultureInfo.InvariantCulture);
        public BigDecimal(long val) => value = val;
        private BigDecimal(decimal val) => value = val;
        public static BigDecimal ValueOf(double val) => new BigDecimal(val);
        public static BigDecimal ValueOf(long val) => new BigDecimal(val);
        public static BigDecimal ValueOf(long unscaledVal, int scale) => new BigDecimal(unscaledVal / (decimal)System.Math.Pow(10, scale));
        public BigDecimal Divide(BigDecimal divisor) => new BigDecimal(value / divisor.value);
        public BigDecimal Multiply(BigDecimal multiplicand) => new BigDecimal(value * multiplicand.value);
        public double DoubleValue() => (double)value;
        public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
    }
}

namespace Java.Net
{
    public partial class InetAddress : Java.Lang.Object
    {
        private readonly System.Net.IPAddress address;
        private InetAddress(System.Net.IPAddress address) => this.address = address;
        public string HostAddress => address.ToString();
        public static InetAddress GetByAddress(byte[] addr) => new InetAddress(new System.Net.IPAddress(addr));
        public static InetAddress GetByName(string host) => new InetAddress(System.Net.Dns.GetHostAddresses(host)[0]);
    }
}

namespace Java.Nio
{
    public sealed partial class ByteOrder : Java.Lang.Object
    {
        private readonly string name;
        private ByteOrder(string name) => this.name = name;
        public static ByteOrder BigEndian { get; } = new ByteOrder("BIG_ENDIAN");
        public static ByteOrder LittleEndian { get; } = new ByteOrder("LITTLE_ENDIAN");
        public static ByteOrder NativeOrder() => BitConverter.IsLittleEndian ? LittleEndian : BigEndian;
        public override string ToString() => name;
    }
}

namespace Java.Lang.Reflect
{
    public sealed partial class Field : Java.Lang.Object
    {
        private readonly System.Reflection.FieldInfo info;

        internal Field(System.Reflection.FieldInfo info) => this.info = info;

        public string Name => info.Name;

        public bool Accessible { get; set; }

        public Java.Lang.Object Get(Java.Lang.Object obj) => info.GetValue(obj) as Java.Lang.Object;

        public void Set(Java.Lang.Object obj, Java.Lang.Object value) => info.SetValue(obj, value);
    }
}

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed partial class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
        public ExportAttribute(string name) => Name = name;
        public string Name { get; }
    }
}
