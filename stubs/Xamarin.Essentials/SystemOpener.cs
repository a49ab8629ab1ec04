// Part of the Xamarin.Essentials stand-in: how Launcher and Browser hand a URI to this machine.
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Opens the URI with the system's opener; where there is none (no desktop on this machine),
    /// writes it to the console, where the person at the host can open it.
    /// </summary>
    internal static class SystemOpener
    {
        public static void Open(string uri)
        {
            if (string.IsNullOrWhiteSpace(uri))
                throw new ArgumentNullException(nameof(uri));

            try
            {
                using (Process.Start(new ProcessStartInfo(uri) { UseShellExecute = true }))
                {
                }
            }
            catch (Win32Exception)
            {
                Console.WriteLine("open " + uri);
            }
        }
    }
}
