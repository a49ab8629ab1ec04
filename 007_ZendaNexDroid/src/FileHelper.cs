using System;
using System.Collections.Generic;
using System.IO;

namespace ZendaNex.Droid
{
    /// <summary>
    /// File system checks for the download folders. Folders that cannot be read are skipped, so a
    /// scan of removable storage returns what it can reach instead of failing.
    /// </summary>
    public static class FileHelper
    {
        public static string[] GetFiles(string path, string searchPattern, SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            var files = new List<string>();
            var folders = new Stack<string>();
            folders.Push(path);

            while (folders.Count > 0)
            {
                var folder = folders.Pop();
                try
                {
                    files.AddRange(Directory.GetFiles(folder, searchPattern));

                    if (searchOption == SearchOption.AllDirectories)
                    {
                        foreach (var subfolder in Directory.GetDirectories(folder))
                        {
                            folders.Push(subfolder);
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Log($"WARNING: FileHelper.GetFiles: '{folder}': {e.Message}");
                }
            }

            return files.ToArray();
        }

        /// <summary>
        /// True when a file can be created in the folder of the given file path.
        /// </summary>
        public static bool IsWritable(string filePath)
        {
            try
            {
                var folder = Path.GetDirectoryName(filePath);
                Directory.CreateDirectory(folder);
                var probe = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".tmp");
                using (File.Create(probe))
                {
                }
                File.Delete(probe);
                return true;
            }
            catch (Exception e)
            {
                Logger.Log($"WARNING: FileHelper.IsWritable: '{filePath}': {e.Message}");
                return false;
            }
        }
    }
}
