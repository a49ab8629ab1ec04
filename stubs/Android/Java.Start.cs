// Stand-in for the java.util.Locale and java.io.File members the start's services call: a
// language's name in a locale, file permissions.
using System;
using System.IO;

namespace Java.Util
{
    public sealed partial class Locale
    {
        /// <summary>
        /// The name in that locale's language when .NET has it (the native or English name), else
        /// the current culture's.
        /// </summary>
        public string GetDisplayName(Locale inLocale)
        {
            if (inLocale?.Language == Language) return culture.NativeName;
            if (inLocale?.Language == "en") return culture.EnglishName;
            return culture.DisplayName;
        }
    }
}

namespace Java.IO
{
    public partial class File
    {
        public bool SetReadable(bool readable, bool ownerOnly) => setMode(UnixFileMode.UserRead, ownerOnly ? UnixFileMode.None : UnixFileMode.GroupRead | UnixFileMode.OtherRead, readable);

        public bool SetWritable(bool writable, bool ownerOnly) => setMode(UnixFileMode.UserWrite, ownerOnly ? UnixFileMode.None : UnixFileMode.GroupWrite | UnixFileMode.OtherWrite, writable);

        private bool setMode(UnixFileMode owner, UnixFileMode others, bool set)
        {
            if (OperatingSystem.IsWindows() || !Exists())
            {
                return false;
            }
            try
            {
                var mode = System.IO.File.GetUnixFileMode(path);
                mode = set ? mode | owner | others : mode & ~(owner | others);
                System.IO.File.SetUnixFileMode(path, mode);
                return true;
            }
            catch (IOException) { return false; }
            catch (UnauthorizedAccessException) { return false; }
        }
    }
}
