// Stand-in for Xamarin.Essentials.AppInfo: the name of the running app.
using System.Reflection;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Taken from the program that was started (its product name, else its assembly name), as
    /// Android takes them from the installed package.
    /// </summary>
    public static class AppInfo
    {
        private static Assembly App => Assembly.GetEntryAssembly() ?? typeof(AppInfo).Assembly;

        public static string PackageName => App.GetName().Name;

        public static string Name => App.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? PackageName;
    }
}
