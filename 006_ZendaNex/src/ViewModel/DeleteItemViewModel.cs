using System;
using System.Globalization;
using ZendaNex.Model;

namespace ZendaNex.ViewModel
{
    /// <summary>
    /// View model for the delete-recording dialog. The three "available" flags say where copies of
    /// the recording exist, the three "checked" flags say which copies the user chose to delete,
    /// and the title and text are derived from them.
    /// </summary>
    public class DeleteItemViewModel : ViewModelBase
    {
        /// <summary>
        /// Defaults to Home, so until DeleteItemFrom is set a single-location dialog shows the home
        /// title.
        /// </summary>
        LibraryViewMode deleteItemFrom = LibraryViewMode.Home;

        bool localItemAvailable;
        bool cloudItemAvailable;
        bool homeItemAvailable;

        bool localChecked;
        bool cloudChecked;
        bool homeChecked;

        /// <summary>
        /// Set separately from HomeItemAvailable, and it takes priority over every other message in
        /// DialogText.
        /// </summary>
        bool isRenraDexHomeItem;

        LibraryItem cloudItem;

        #region Public Properties

        /// <summary>
        /// Gets or sets whether the local item is available.
        /// </summary>
        /// <value><c>true</c> if local item available; otherwise, <c>false</c>.</value>
        public bool LocalItemAvailable
        {
            get
            {
                return localItemAvailable;
            }
            set
            {
                if (SetField(ref localItemAvailable, value))
                {
                    // MoreThanOneItemAvailable and DialogTitle are computed from this flag, so
                    // bindings have to be told they changed as well.
                    OnPropertyChanged(nameof(MoreThanOneItemAvailable));
                    OnPropertyChanged(nameof(DialogTitle));
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the cloud item is available.
        /// </summary>
        /// <value><c>true</c> if cloud item available; otherwise, <c>false</c>.</value>
        public bool CloudItemAvailable
        {
            get
            {
                return cloudItemAvailable;
            }
            set
            {
                if (SetField(ref cloudItemAvailable, value))
                {
                    OnPropertyChanged(nameof(MoreThanOneItemAvailable));
                    OnPropertyChanged(nameof(DialogTitle));
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the home item is available.
        /// </summary>
        /// <value><c>true</c> if home item available; otherwise, <c>false</c>.</value>
        public bool HomeItemAvailable
        {
            get
            {
                return homeItemAvailable;
            }
            set
            {
                if (SetField(ref homeItemAvailable, value))
                {
                    OnPropertyChanged(nameof(MoreThanOneItemAvailable));
                    OnPropertyChanged(nameof(DialogTitle));
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the delete local item option is checked.
        /// </summary>
        /// <value><c>true</c> if local option checked; otherwise, <c>false</c>.</value>
        public bool LocalChecked
        {
            get
            {
                return localChecked;
            }
            set
            {
                // No dependent notification here: neither the title nor the text reads
                // LocalChecked.
                SetField(ref localChecked, value);
            }
        }

        /// <summary>
        /// Gets or sets whether the delete cloud item option is checked.
        /// </summary>
        /// <value><c>true</c> if cloud option checked; otherwise, <c>false</c>.</value>
        public bool CloudChecked
        {
            get
            {
                return cloudChecked;
            }
            set
            {
                // DialogText depends on this flag, switching between the cloud-delete message and
                // the re-download notices.
                if (SetField(ref cloudChecked, value))
                {
                    OnPropertyChanged(nameof(DialogText));
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the delete home item option is checked.
        /// </summary>
        /// <value><c>true</c> if home option checked; otherwise, <c>false</c>.</value>
        public bool HomeChecked
        {
            get
            {
                return homeChecked;
            }
            set
            {
                SetField(ref homeChecked, value);
            }
        }

        /// <summary>
        /// Gets or sets if this is a RenraDex Home item.
        /// </summary>
        /// <value><c>true</c> if RenraDex Home item; otherwise, <c>false</c>.</value>
        public bool IsRenraDexHomeItem
        {
            get
            {
                return isRenraDexHomeItem;
            }
            set
            {
                if (SetField(ref isRenraDexHomeItem, value))
                {
                    OnPropertyChanged(nameof(DialogText));
                }
            }
        }

        /// <summary>
        /// Gets whether more than one item is available.
        /// </summary>
        /// <value><c>true</c> if more than one item is available; otherwise, <c>false</c>.</value>
        public bool MoreThanOneItemAvailable
        {
            get
            {
                // True when at least two of the three locations hold a copy; a single copy, or
                // none, gives false.
                return ((LocalItemAvailable && CloudItemAvailable) || (LocalItemAvailable && HomeItemAvailable) || (CloudItemAvailable && HomeItemAvailable));
            }
        }

        /// <summary>
        /// Gets the title of the dialog.
        /// </summary>
        /// <value>The title of the dialog.</value>
        public string DialogTitle
        {
            get
            {
                // The location-specific title is used only when one copy exists. With two or more
                // the generic title is shown, whatever DeleteItemFrom is. With no copies, the
                // title follows DeleteItemFrom.
                if (!MoreThanOneItemAvailable)
                {
                    if (deleteItemFrom == LibraryViewMode.Device)
                    {
                        return StringResources.RecordingDeleteFromDeviceTitle;
                    }
                    else if (deleteItemFrom == LibraryViewMode.Cloud)
                    {
                        return StringResources.RecordingDeleteFromCloudTitle;
                    }
                    else if (deleteItemFrom == LibraryViewMode.Home)
                    {
                        return StringResources.RecordingDeleteFromHomeTitle;
                    }
                }

                // Also reached when DeleteItemFrom is a value other than Device, Cloud or Home.
                return StringResources.RecordingDeleteGenericTitle;
            }
        }

        /// <summary>
        /// Gets the dialog text.
        /// </summary>
        /// <value>The dialog text.</value>
        public string DialogText
        {
            get
            {
                // Order matters: each later branch assumes the earlier checks failed. By the
                // Expires branches the cloud copy is known to exist and is not checked for
                // deletion.
                if (IsRenraDexHomeItem)
                {
                    return StringResources.RecordingDeleteFromHomeMessage;
                }
                else if (!CloudItemAvailable)
                {
                    return StringResources.RecordingDeleteFromDeviceCloudRedownloadUnavailableMessage;
                }
                else if (CloudChecked)
                {
                    return StringResources.RecordingDeleteFromCloudMessage;
                }
                else if (!CloudItem.Expires.HasValue)
                {
                    return StringResources.RecordingDeleteFromDeviceCloudRedownloadAvailableMessage;
                }
                else
                {
                    var expireInterval = CloudItem.Expires.Value.Subtract(DateTime.UtcNow);
                    // Rounds to the nearest whole day. For example, 1.4 days left shows 1 day
                    // (singular form), 1.6 shows 2. Anything under half a day, or an expiry
                    // already past, rounds to zero or below and falls to the "expiring soon" text.
                    double daysRemaining = Math.Round(expireInterval.TotalDays);
                    if (daysRemaining > 0)
                    {
                        var messageFormat = daysRemaining == 1 ? StringResources.RecordingDeleteFromDeviceCloudExpiringDaysSingularMessageFormat : StringResources.RecordingDeleteFromDeviceCloudExpiringDaysPluralMessageFormat;
                        // Invariant culture keeps the day count as plain digits, whatever the
                        // device locale.
                        return string.Format(CultureInfo.InvariantCulture, messageFormat, daysRemaining);
                    }
                    else
                    {
                        return StringResources.RecordingDeleteFromDeviceCloudExpiringSoonMessage;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the cloud item.
        /// </summary>
        /// <value>The cloud item.</value>
        public LibraryItem CloudItem
        {
            get
            {
                return cloudItem;
            }
            set
            {
                if (SetField(ref cloudItem, value))
                {
                    // DialogText reads Expires from this item, so the text is refreshed when the
                    // item is replaced.
                    OnPropertyChanged(nameof(DialogText));
                }
            }
        }

        /// <summary>
        /// Gets or sets the delete action to perform.
        /// </summary>
        /// <value>The delete action to perform.</value>
        public LibraryViewMode DeleteItemFrom
        {
            get
            {
                return deleteItemFrom;
            }
            set
            {
                // The title uses this value only when a single copy exists, but both title and
                // text are re-raised for bindings.
                if (SetField(ref deleteItemFrom, value))
                {
                    OnPropertyChanged(nameof(DialogTitle));
                    OnPropertyChanged(nameof(DialogText));
                }
            }
        }

        #endregion
    }
}
