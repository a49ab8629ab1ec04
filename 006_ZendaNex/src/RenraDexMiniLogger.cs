/*
 * Routes FFImageLoading mini-logger output to the shared Logger with INFO or ERROR and
 * CustomDiskCache tags. The exception overload appends the exception's string form.
 */
using System;

namespace ZendaNex
{
    public class RenraDexMiniLogger : FFImageLoading.Helpers.IMiniLogger
    {
        public void Debug(string message)
        {
            Logger.Log("INFO: CustomDiskCache: " + message);
        }

        public void Error(string errorMessage)
        {
            Logger.Log("ERROR: CustomDiskCache: " + errorMessage);
        }

        public void Error(string errorMessage, Exception ex)
        {
            Logger.Log("ERROR: CustomDiskCache: " + errorMessage + ". Exception - " + ex);
        }
    }
}
