/*
 * Appends timestamped lines to log.log in the directory given by ILoggerService. Once the file
 * passes 1MB it is rotated: it is copied to a name prefixed with the UTC minute, then deleted, and
 * *.log files older than 30 days are pruned. GetLog rebuilds recent history by putting the most
 * recently accessed rotated file before the current log. A separate fatal log at FatalLogPath
 * holds only the last unhandled exception; LogFatal writes it, GetFatalLog reads it and
 * DeleteFatalLog removes it. Log(string) and the fatal-log methods swallow file errors.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Extensions.DependencyInjection;

namespace ZendaNex
{
    /// <summary>
    ///     Class that provides the ability to log messages to file
    /// </summary>
	public static class Logger
    {
        const string LogName = "log.log";
        const int LogMaxSize = 1048576; // 1MB

        static readonly TimeSpan RetentionInterval = TimeSpan.FromDays(30);

        /// <summary>
        /// Resolved once, on first use of Logger, so Host.Services must already be configured
        /// before anything logs.
        /// </summary>
        static readonly ILoggerService loggerService = Host.Services.GetRequiredService<ILoggerService>();

        /// <summary>
        /// Serialises appends and rotation between threads of this process; it does not coordinate
        /// with other processes.
        /// </summary>
        static object syncRoot = new object();

        /// <summary>
        /// Get the crash log
        /// </summary>
        /// <returns>The fatal log.</returns>
        public static string GetFatalLog()
        {
            try
            {
                var file = loggerService.FatalLogPath;
                if (File.Exists(file))
                {
                    return File.ReadAllText(file);
                }
            }
            catch (Exception ex)
            {
                try
                {
                    Console.WriteLine($"ERROR: The fatal log file is not available: {ex.Message}");
                }
                catch
                {
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Get the service log
        /// </summary>
        /// <returns>The log contents</returns>
        public static string GetLog()
        {
            var logContents = string.Empty;

            var logPath = loggerService.LogPath;
            var fullLog = Path.Combine(logPath, LogName);
            if (File.Exists(fullLog))
            {
                logContents = File.ReadAllText(fullLog, Encoding.UTF8);
            }

            var logFiles = getLogFiles(logPath);
            if (logFiles.Any())
            {
                // Picks a single rotated file: the most recently accessed one other than log.log.
                // Older rotated files are left out of the result.
                var lastFile = logFiles.OrderByDescending(f => f.LastAccessTime).Where(f => f.Name != LogName).FirstOrDefault();
                if (lastFile != null)
                {
                    // Prepended so the older rotated text comes before the current log's text.
                    logContents = File.ReadAllText(lastFile.FullName, Encoding.UTF8) + logContents;
                }
            }

            return logContents;
        }

		/// <summary>
        /// Log the specified format containing the arguments.
        /// </summary>
        /// <param name="format">The format of the message.</param>
        /// <param name="args">Arguments to substitute in the formatted message.</param>
        public static void Log(string format, params object[] args)
        {
            // Formats with the invariant culture. A malformed format string throws FormatException
            // here, outside the guarded write.
            Log(string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args));
        }

        /// <summary>
        ///     Log the specified message.
        /// </summary>
        /// <param name="message">Message.</param>
        public static void Log(string message)
        {
            try
            {
                var logPath = loggerService.LogPath;
                var fullLog = Path.Combine(logPath, LogName);

                lock (syncRoot)
                {
                    if (!Directory.Exists(logPath))
                        Directory.CreateDirectory(logPath);

                    using (var writer = File.AppendText(fullLog))
                    {
                        writer.Write($"{DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture)}: {message}{Environment.NewLine}");
                    }
                    var fileInfo = new FileInfo(fullLog);

                    // Size is checked after the write, so the file can pass 1MB by up to one
                    // message before it is rotated.
                    if (fileInfo.Exists && fileInfo.Length > LogMaxSize)
                    {
                        File.Copy(fullLog, Path.Combine(fileInfo.DirectoryName, $"{DateTime.UtcNow.ToString("yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture)}{LogName}"));
                        File.Delete(fullLog);
                        // Old files are pruned only when a rotation happens.
                        deleteOldFiles(logPath);
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // If the file write fails, the message still reaches debug output, tagged with
                    // the exception text.
                    System.Diagnostics.Debug.WriteLine($"(ERROR: LOGGING - {ex.Message}): {message}");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Log the fatal exception
        /// </summary>
        /// <param name="e">Exception</param>
        public static void LogFatal(Exception e)
        {
            // Breaks before the null check, so an attached debugger stops even for a null
            // exception.
            if (System.Diagnostics.Debugger.IsAttached)
                System.Diagnostics.Debugger.Break();

            if (e == null)
                return;

            try
            {
                // WriteAllText overwrites, so the fatal log holds only the latest exception. The
                // timestamp uses the current culture's default DateTime format.
                var message = $"Time: {DateTime.UtcNow}\r\nError: Unhandled Exception\r\n{e}";
                File.WriteAllText(loggerService.FatalLogPath, message, Encoding.UTF8);
            }
            catch { }

            try
            {
                // Also copied into the rolling log, so it survives later DeleteFatalLog calls.
                Log("FATAL: " + e.ToString());
            }
            catch { }
        }

        /// <summary>
        /// Delete the fatal log.
        /// </summary>
        public static void DeleteFatalLog()
        {
            try
            {
                File.Delete(loggerService.FatalLogPath);
            }
            catch { }
        }

        static FileInfo[] getLogFiles(string logPath)
        {
            try
            {
                var logDirectory = new DirectoryInfo(logPath);
                if (logDirectory.Exists)
                {
                    // Returns top-level *.log files only, which includes log.log and rotated
                    // files, since their names end in log.log.
                    return logDirectory.GetFiles("*.log", SearchOption.TopDirectoryOnly);
                }
            }
            catch { }

            // A missing directory or a listing error both yield an empty array, so callers need no
            // null checks.
            return Array.Empty<FileInfo>();
        }

        static void deleteOldFiles(string logPath)
        {
            try
            {
                var allFiles = getLogFiles(logPath);
                if (allFiles.Any())
                {
                    var dateToDeleteBefore = DateTime.UtcNow.Subtract(RetentionInterval);

                    // Compares each file's last write time in UTC against now minus 30 days. Each
                    // deletion has its own try, so one file that cannot be deleted does not stop
                    // the rest.
                    var filesToDelete = allFiles.Where(f => f.LastWriteTimeUtc < dateToDeleteBefore);

                    foreach (var file in filesToDelete)
                    {
                        try
                        {
                            file.Delete();
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }
    }
}
