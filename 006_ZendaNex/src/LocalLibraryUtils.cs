using ZendaNex.Model;
using System;
using System.Globalization;

namespace ZendaNex
{
    /// <summary>
    /// Utility functions for Local library operations that are not specific to any one plugin
    /// </summary>
    public static class LocalLibraryUtils
    {
        public const string LinksFolderTitle = "links";

        /// <summary>
        /// Throws if item is null. The notification takes the item's ID, and its text puts
        /// FullTitle into the localized format using the device culture.
        /// </summary>
        public static AppNotificationMessage CreateDownloadNotificationMessage(LibraryItem item)
        {
              return new AppNotificationMessage()
               {
                     ID = item.ID,
                     Text = string.Format(CultureInfo.CurrentCulture, StringResources.RecordingReadyMessageFormat, item.FullTitle),
                     Type = AppNotificationType.RecordingReady
             };
        }
    }
}
