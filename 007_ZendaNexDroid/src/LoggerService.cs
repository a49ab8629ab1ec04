/*
 * Puts log files in a Logs folder under the app's external files directory, with the fatal log at
 * Logs/Fatal.Log.
 */
using System.IO;

namespace ZendaNex.Droid
{
    public class LoggerService : ILoggerService
    {
        public string LogPath => Path.Combine(AppLaunchHelper.AppContext.GetExternalFilesDir(null).AbsolutePath, "Logs");

        public string FatalLogPath => Path.Combine(AppLaunchHelper.AppContext.GetExternalFilesDir(null).AbsolutePath, "Logs", "Fatal.Log");
    }
}
