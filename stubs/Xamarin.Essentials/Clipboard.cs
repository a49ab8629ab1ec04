// Stand-in for Xamarin.Essentials.Clipboard: the text last copied, held for this process.
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    /// <summary>
    /// This machine has no desktop clipboard, so the copied text is kept here.
    /// </summary>
    public static class Clipboard
    {
        private static string text;

        public static Task SetTextAsync(string text)
        {
            Clipboard.text = text;
            return Task.CompletedTask;
        }
    }
}
