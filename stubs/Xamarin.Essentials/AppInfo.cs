// Stand-in for Xamarin.Essentials.AppInfo: the name of the running app, from its Android package.
namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        public static string PackageName => Platform.AppContext.PackageName;

        /// <summary>
        /// The label the package manager gives the app's package.
        /// </summary>
        public static string Name
        {
            get
            {
                var packageManager = Platform.AppContext.PackageManager;
                return packageManager.GetApplicationLabel(packageManager.GetPackageInfo(PackageName, 0).ApplicationInfo);
            }
        }
    }
}
