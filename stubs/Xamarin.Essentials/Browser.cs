// Stand-in for Xamarin.Essentials.Browser: opens a web page in the system's browser.
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Browser
    {
        public static Task OpenAsync(string uri)
        {
            SystemOpener.Open(uri);
            return Task.CompletedTask;
        }
    }
}
