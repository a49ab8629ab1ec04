// Stand-in for Xamarin.Essentials.FileSystem: the app's package files and its data folder.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        /// <summary>
        /// The files shipped with the app are those beside the program.
        /// </summary>
        public static Task<Stream> OpenAppPackageFileAsync(string filename)
        {
            if (filename == null)
                throw new ArgumentNullException(nameof(filename));

            var path = Path.Combine(AppContext.BaseDirectory, filename.Replace('\\', Path.DirectorySeparatorChar));
            return Task.FromResult<Stream>(File.OpenRead(path));
        }

        /// <summary>
        /// The app's private data folder: a folder named after the app in the user's local
        /// application data, made on first use.
        /// </summary>
        internal static string AppDataDirectory
        {
            get
            {
                var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), AppInfo.PackageName);
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
