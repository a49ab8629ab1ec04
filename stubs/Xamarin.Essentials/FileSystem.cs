// Stand-in for Xamarin.Essentials.FileSystem: the app's package files (its Android assets) and its
// data folder.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        public static Task<Stream> OpenAppPackageFileAsync(string filename)
        {
            if (filename == null)
                throw new ArgumentNullException(nameof(filename));

            return Task.FromResult(Platform.AppContext.Resources.Assets.Open(filename.Replace('\\', '/')));
        }

        /// <summary>
        /// The app's private files folder.
        /// </summary>
        internal static string AppDataDirectory => Platform.AppContext.FilesDir.AbsolutePath;
    }
}
