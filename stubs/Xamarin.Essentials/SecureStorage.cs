// Stand-in for Xamarin.Essentials.SecureStorage: named secrets, kept in a file only the user can read.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        private static readonly object Gate = new object();

        private static string StorePath => Path.Combine(FileSystem.AppDataDirectory, "securestorage.json");

        /// <summary>
        /// A key never stored gives null.
        /// </summary>
        public static Task<string> GetAsync(string key)
        {
            lock (Gate)
                return Task.FromResult(Load().TryGetValue(key, out var value) ? value : null);
        }

        public static Task SetAsync(string key, string value)
        {
            lock (Gate)
            {
                var store = Load();
                store[key] = value;
                Save(store);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// True when the key was stored and is now gone.
        /// </summary>
        public static bool Remove(string key)
        {
            lock (Gate)
            {
                var store = Load();
                if (!store.Remove(key))
                    return false;
                Save(store);
                return true;
            }
        }

        private static Dictionary<string, string> Load()
        {
            var path = StorePath;
            return File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
        }

        private static void Save(Dictionary<string, string> store)
        {
            var path = StorePath;
            var temp = path + ".tmp";
            File.WriteAllText(temp, JsonSerializer.Serialize(store));
            if (!System.OperatingSystem.IsWindows())
                File.SetUnixFileMode(temp, UnixFileMode.UserRead | UnixFileMode.UserWrite);
            File.Move(temp, path, true);
        }
    }
}
