// Stand-in for Xamarin.Essentials.Launcher: opens a URI with the program the system has for it.
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        public static Task OpenAsync(string uri)
        {
            SystemOpener.Open(uri);
            return Task.CompletedTask;
        }
    }
}
