/*
 * Converts a download failure tuple into a title and message for display, filling in the item
 * title and, when known, the required and available sizes. Flags are tested in a fixed priority,
 * so only the first matching condition describes the error.
 */
namespace ZendaNex
{
    using System.Globalization;

    public static class ItemDownloaderUtils
    {
        public const long MinimumFreeSpaceBytes = 1024L * 1024L * 1024L * 5L;

        /// <summary>
        /// Item1 holds the result flags, and Item3 and Item4 are formatted below as the required
        /// and actual sizes; interactive adds instructions the user can act on. If no tested flag
        /// is set, the storage title is returned with an empty message.
        /// </summary>
        public static void DownloadResultToError((DownloadResult, string, long, long) downloadResult, bool interactive, string itemTitle, out string errorTitle, out string errorMessage)
        {
            errorTitle = StringResources.StorageErrorTitle;
            errorMessage = string.Empty;

            // Tested first, so permission denial wins over any storage flags set alongside it.
            if (downloadResult.Item1.HasFlag(DownloadResult.StoragePermissionDenied))
            {
                errorMessage = string.Format(CultureInfo.CurrentCulture, StringResources.StoragePermissionDeniedErrorMessageFormat, itemTitle);
                if (interactive)
                {
                    errorMessage += " " + StringResources.PleaseGrantStoragePermission;
                }
            }
            else if (downloadResult.Item1.HasFlag(DownloadResult.StorageRequiredNotEnough))
            {
                errorMessage = string.Format(CultureInfo.CurrentCulture, StringResources.StorageRequiredNotEnoughErrorMessageForamt, itemTitle);
                // Sizes are appended only when both are positive, actual before required; a zero
                // in either falls back to the generic free-space hint when interactive.
                if (downloadResult.Item3 > 0 && downloadResult.Item4 > 0)
                {
                    var actual = StringTools.GetFileSizeString(downloadResult.Item4);
                    var required = StringTools.GetFileSizeString(downloadResult.Item3);
                    errorMessage += " " + string.Format(CultureInfo.CurrentCulture, StringResources.StorageSpaceRequiredErrorMessageFormat, actual, required);
                    if (interactive)
                    {
                        errorMessage += StringResources.PleaseFreeRequiredSpaceErrorMessage;
                    }
                }
                else if (interactive)
                {
                    errorMessage += " " + StringResources.PleaseFreeSomeSpaceErrorMessage;
                }
            }
            else if (downloadResult.Item1.HasFlag(DownloadResult.StorageRequiredUnknown))
            {
                errorMessage = string.Format(CultureInfo.CurrentCulture, StringResources.StorageRequiredUnknownErrorMessageFormat, itemTitle);
            }
            else if (downloadResult.Item1.HasFlag(DownloadResult.FileNotAvailable))
            {
                // The only branch that changes the title.
                errorTitle = StringResources.FileNotAvailableErrorTitle;
                errorMessage = string.Format(CultureInfo.CurrentCulture, StringResources.FileNotAvailableErrorMessageFormat, itemTitle);
                if (interactive)
                {
                    errorMessage += " " + StringResources.PleaseTryAgainErrorMessage;
                }
            }
        }
    }
}
