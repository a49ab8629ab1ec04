/*
 * Adapts Microsoft.Extensions.Logging to the file logger. The constructor shortens the category
 * once: it removes a leading app prefix and then, only if one was removed, a leading platform
 * prefix. Log formats each entry as level, short category and message, and passes it to
 * Logger.Log. Every level is enabled and scopes are not supported.
 */
using System;
using Microsoft.Extensions.Logging;

namespace ZendaNex
{
    public class CustomLogger : ILogger
    {
        /// <summary>
        /// Checked in order, and only the first match is removed, so a category that starts with
        /// neither prefix is kept whole.
        /// </summary>
        static readonly string[] StripPrefixes = new string[]
        {
            $"{nameof(ZendaNex)}.",
            "Dorlevik."
        };

        /// <summary>
        /// Tried only after an app prefix was stripped, so a category like "Droid.MainActivity"
        /// with no app prefix keeps its platform part.
        /// </summary>
        static readonly string[] PlatformStripPrefixes = new string[]
        {
             "iOS.",
             "Droid.",
             "UWP."
        };

        readonly string categoryName;

        public CustomLogger(string categoryName)
        {
            foreach (var str in StripPrefixes)
            {
                if (!categoryName.StartsWith(str, StringComparison.Ordinal))
                {
                    continue;
                }

                // Example: "ZendaNex.Droid.MainActivity" becomes "Droid.MainActivity" here and
                // "MainActivity" after the platform pass.
                categoryName = categoryName.Substring(str.Length);

                foreach (var platformstr in PlatformStripPrefixes)
                {
                    if (!categoryName.StartsWith(platformstr, StringComparison.Ordinal))
                    {
                        continue;
                    }

                    categoryName = categoryName.Substring(platformstr.Length);
                    break;
                }

                break;
            }

            this.categoryName = categoryName;
        }


        public IDisposable BeginScope<TState>(TState state) => null;

        public bool IsEnabled(LogLevel logLevel) => true;

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            // For category "MainActivity" at level Information, this yields "INFO: MainActivity."
            // followed by the formatted text.
            var message = $"{logLevelToString(logLevel)}: {categoryName}.{formatter(state, exception)}";
            if (exception != null)
            {
                message += $" - {exception.ToString()}";
            }

            Logger.Log(message);
        }

        static readonly string[] logLevelStrings = new string[]
        {
            "TRACE",
            "DEBUG",
            "INFO",
            "WARNING",
            "ERROR",
            "FATAL",
            "NONE",
            "UNKNOWN",
        };

        static string logLevelToString(LogLevel logLevel)
        {
            var index = (int)logLevel;
            // Relies on LogLevel's numeric order, Trace=0 through None=6, matching the table.
            // Critical (5) prints as FATAL, and any value outside 0-7 prints as UNKNOWN.
            if (index < 0 || index >= logLevelStrings.Length)
            {
                index = logLevelStrings.Length - 1;
            }

            return logLevelStrings[index];
        }
    }
}
