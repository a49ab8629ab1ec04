// Plays Android's part for the app: starts it as Android does and takes typed touches from stdin
// (see README).
using System;
using System.Collections.Concurrent;
using Android.Runtime;
using System.IO;
using System.Linq;
using System.Threading;

namespace AndroidHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var driver = new Driver(() => new ZendaNex.Droid.MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer), () => new ZendaNex.Droid.MainActivity()) { Tv = args.Contains("--tv") };
            return Run(driver, Console.In, Console.Out);
        }

        /// <summary>
        /// Starts the app on this thread (its main thread), prints the screen, then runs the typed
        /// lines as they come while the main Looper keeps running; the end of input quits.
        /// </summary>
        public static int Run(Driver driver, TextReader input, TextWriter output)
        {
            driver.Start();
            output.Write(driver.TakeErrors());
            output.Write(driver.Show());
            var lines = new BlockingCollection<string>();
            var reader = new Thread(() =>
            {
                string line;
                while ((line = input.ReadLine()) != null)
                {
                    lines.Add(line);
                }
                lines.Add(null);
            }) { IsBackground = true };
            reader.Start();
            while (true)
            {
                driver.Pump(20);
                output.Write(driver.TakeErrors());
                if (!lines.TryTake(out var line))
                {
                    continue;
                }
                var answer = driver.Execute(line);
                output.Write(driver.TakeErrors());
                if (answer == null)
                {
                    return 0;
                }
                output.Write(answer);
            }
        }
    }
}
