/*
 * Value converters for Xamarin.Forms bindings turn model objects, numbers and strings into display
 * values: image sources, language names, progress and date text, colors, visibility flags and tile
 * sizes. Several converters take services from Host.Services in field initializers, so the host
 * must be built before XAML creates any of them, and GetRequiredService throws when a service is
 * missing. The multi-value converters read their inputs by position, so the binding order must
 * match the indexes they use. Every ConvertBack either returns null or throws
 * NotSupportedException, so these converters only work one way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Xamarin.Forms;

using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;

using FFImageLoading.Forms;
using FFImageLoading;

namespace ZendaNex
{
    /// <summary>
    /// Takes either a raw byte array or a LibraryItem; for a LibraryItem it prefers thumbnail bytes
    /// and falls back to the thumbnail URI, and returns null when neither is usable.
    /// </summary>
    public class ByteArrayToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is byte[])
            {
                // The lambda builds a new MemoryStream on each call, so the image source gets a
                // fresh stream at position zero every time it reads.
                return ImageSource.FromStream(() => {
                    return new MemoryStream((byte[])value);
                });
            }
            if (value is LibraryItem)
            {
                LibraryItem item = (LibraryItem)value;
                // Only the exact string "large" picks the large thumbnail fields; any other
                // string, a non-string or a null parameter picks the small ones.
                bool param_large = parameter != null && parameter is string && (string)parameter == "large";
                var data = param_large ? item.LargeThumbnailData : item.SmallThumbnailData;
                // An empty array counts as missing, so an item with zero-length thumbnail bytes
                // falls back to its URI.
                if (data != null && data.Length > 0)
                {
                    return ImageSource.FromStream(() =>
                    {
                        return new MemoryStream(data);
                    });
                }
                else
                {
                    var uri = param_large ? item.LargeThumbnailUri : item.SmallThumbnailUri;
                    if (!String.IsNullOrEmpty(uri))
                    {
                        // A string that new Uri cannot parse as an absolute URI throws, and that
                        // exception leaves Convert because nothing here catches it.
                        return ImageSource.FromUri(new Uri(uri));
                    }
                }
            }
            // Reached for any other value type, and for a LibraryItem that has neither thumbnail
            // bytes nor a non-empty URI.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Maps a subtitle language key to a display name; null, empty and the Off and Auto keys are
    /// returned as they are.
    /// </summary>
    public class SubsLanguageConverter : IValueConverter
    {
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The direct cast throws InvalidCastException for a non-string value; null passes
            // through and is returned as null.
            string key = (string)value;
            string langstr = key;
            if (!string.IsNullOrEmpty(key) && key != Subtitle.SubtitleLangOff && key != Subtitle.SubtitleLangAuto)
            {
                langstr = deviceInfoService.GetLangDisplayName(key);
            }
            return langstr;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Produces progress text only while the status is Downloading; every other status, and any
    /// value that is not a DownloadProgress, gives an empty string.
    /// </summary>
    public class DownloadProgressStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is DownloadProgress)
            {
                DownloadProgress progress = (DownloadProgress)value;
                if (progress.Status == DownloadStatus.Downloading)
                {
                    // The remaining-time format is used only once DownloadedDuration is above 3000
                    // and an expected duration is known; before that, only sizes are shown.
                    // Example: ExpectedDuration 10000 and DownloadedDuration 4000 give a remaining
                    // time of 6000.
                    if (progress.DownloadedDuration > 3000 && progress.ExpectedDuration > 0)
                    {
                        long remainingTime = progress.ExpectedDuration - progress.DownloadedDuration;
                        // Clamps the value when the download has run past the expected duration,
                        // so the time string never sees a negative number.
                        if (remainingTime < 0)
                            remainingTime = 0;
                        // The resource format receives three arguments in this order: remaining
                        // time, downloaded size, total size.
                        return String.Format(System.Globalization.CultureInfo.InvariantCulture, StringResources.DownloadProgressRemainingFormat,StringTools.GetTimeString(remainingTime, false,false),StringTools.GetFileSizeString(progress.DownloadedLength),StringTools.GetFileSizeString(progress.TotalLength));
                    }
                    else
                    {
                        return String.Format(System.Globalization.CultureInfo.InvariantCulture, StringResources.DownloadProgressFormat, StringTools.GetFileSizeString(progress.DownloadedLength), StringTools.GetFileSizeString(progress.TotalLength));
                    }
                }
            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// A started recording with a known elapsed time shows elapsed and estimated times. A started
    /// recording without one, or any other status, falls through to the estimate-only text when
    /// EstimatedDuration is positive, and otherwise to an empty string.
    /// </summary>
    public class RecordingProgressStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is RecordQueueItemProgress)
            {
                RecordQueueItemProgress progress = (RecordQueueItemProgress)value;
                if (progress.Status == RecordingStatus.Started)
                {
                    if (progress.TimeSinceStarted.HasValue)
                    {
                        return String.Format(System.Globalization.CultureInfo.InvariantCulture, StringResources.RecordProgressStartedFormat, StringTools.GetTimeString(progress.TimeSinceStarted.Value, false, false), StringTools.GetTimeString(progress.EstimatedDuration, false, false));
                    }
                }
                if (progress.EstimatedDuration > 0)
                {
                    return String.Format(System.Globalization.CultureInfo.InvariantCulture, StringResources.RecordProgressOtherFormat, StringTools.GetTimeString(progress.EstimatedDuration, false, false));
                }
            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Accepts a double or a long; Convert.ToInt64 rounds a double to the nearest whole number with
    /// ties to even, so 90.5 gives 90 and 91.5 gives 92.
    /// </summary>
    public class CastDurationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            long duration = -1;

            if (value is double)
                duration = System.Convert.ToInt64(((double)value));
            else if (value is long)
                duration = (long)value;

            // Negative numbers, null and any other type are returned unchanged instead of being
            // converted.
            if (duration >= 0)
            {
                // With the parameter "GetTimeString" the duration is multiplied by 1000 before
                // formatting, so 125 is passed as 125000; any other parameter returns the long
                // itself.
                if (parameter?.ToString() == "GetTimeString")
                {
                    return StringTools.GetTimeString(duration * 1000, true, true);
                }
                else
                {
                    return duration;
                }
            }
            else
            {
                return value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Turns a date, or any value whose ToString parses as one, into Today, Yesterday, a weekday
    /// name or a short date; a blank or unparseable value is returned unchanged.
    /// </summary>
    public class NotificationDateTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string strDate = value?.ToString();
            if (!string.IsNullOrWhiteSpace(strDate))
            {
                DateTime d = DateTime.MinValue;
                // TryParse uses the current culture, so the same string can parse differently on
                // devices with different regional settings.
                if (DateTime.TryParse(strDate, out d))
                {
                    // TimeSpan.Days counts whole elapsed 24-hour periods, not calendar days: 23:00
                    // yesterday seen at 09:00 today is 10 hours, which gives 0 and shows Today. A
                    // future date gives a negative count, which falls into the weekday branch.
                    int dayCount = (DateTime.Now - d).Days;
                    if (dayCount == 0)
                    {
                        return StringResources.NotificationsDateTimeToday;
                    }
                    else if (dayCount == 1)
                    {
                        return StringResources.NotificationsDateTimeYesterday;
                    }
                    else if (dayCount <= 6)
                    {
                        // DayOfWeek.ToString returns the enum name, such as "Monday", regardless
                        // of culture.
                        return d.DayOfWeek.ToString();
                    }
                    else
                    {
                        // The "d" format with the invariant culture gives month/day/year, for
                        // example 03/07/2021.
                        return d.ToString("d", System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

    public class PluralFormatStringConverterParameters
    {
        public string SingularFormat { get; set; }
        public string PluralFormat { get; set; }
    }

    /// <summary>
    /// The two special item types map to fixed image file names; any other item with a non-blank ID
    /// gets a URL built from its CDSUrl and ID, and everything else gives null.
    /// </summary>
    public class FeaturedImageUrlConverter : IValueConverter
    {
        private readonly IContentImageClient contentImageClient = Host.Services.GetRequiredService<IContentImageClient>();

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is FeaturedContentItemEx item)
            {
                if (item.ExType == FeaturedContentItemExType.FeaturedNotificationMessage)
                {
                    return "featuredSystemNotifications.png";
                }
                else if (item.ExType == FeaturedContentItemExType.FeaturedTrial)
                {
                    return "featuredTrial.png";
                }
                else if (!string.IsNullOrWhiteSpace(item.ID))
                {
                    return contentImageClient.GetFeaturedImageUrl(item.CDSUrl, item.ID);
                }
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

    }

    /// <summary>
    /// Expects exactly three values in this order: the channel, its login info and a logged-in
    /// flag. Any other count, a missing or unsearchable channel, or any exception gives false.
    /// </summary>
    public class ChannelSearchVisibleConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values?.Length != 3)
            {
                return false;
            }

            try
            {
                ChannelEx channel = values[0] as ChannelEx;
                if (channel == null)
                {
                    return false;
                }

                if (!channel.IsSearchable) 
                {
                    return false;
                }

                ChannelLoginInfo loginInfo = values[1] as ChannelLoginInfo;

                bool isLoggedIn = false;
                // A null third value means not logged in; a non-bool value makes the cast throw,
                // which the catch below turns into false.
                if (values[2] != null)
                {
                    isLoggedIn = (bool)values[2];
                }

                // For these credential types, search shows only when login info exists, the
                // channel has credentials and the user is logged in; every other credential type
                // needs only IsSearchable.
                if ((channel.CredentialsType == ChannelCredentialsType.UsernamePassword)
                    || (channel.CredentialsType == ChannelCredentialsType.UsernamePasswordPin)
                    || (channel.CredentialsType == ChannelCredentialsType.UsernamePasswordServiceProvider)
                    || (channel.CredentialsType == ChannelCredentialsType.ZipCode))
                {
                    return (loginInfo != null) && channel.HasCredentials && isLoggedIn;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Expects three values: a nullable hide flag, the current CloudItem and the current
    /// IContentItem. The bar stays visible by default, including on a wrong count, null inputs or
    /// any exception.
    /// </summary>
    public class NavigationBarVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if(values?.Length != 3)
                {
                    return true;
                }

                // Checked before the null test, so a true first value hides the bar even when the
                // other values are null; a null first value does not equal true and goes on.
                if((bool?)values[0] == true)
                {
                    return false;
                }

                if(values.Any(v => v == null))
                {
                    return true;
                }

                IContentItem contentItem = values[2] as IContentItem;
                if(contentItem == null)
                {
                    return true;
                }

                // Only on the Content tab do Dorlevik items or the Dorlevik root hide the bar; on
                // every other tab the bar stays visible for them.
                if((CloudItem)values[1] == CloudItem.Content)
                {
                    if(contentItem.IsDorlevikItem || contentItem.IsDorlevikRoot)
                    {
                        return false;
                    }
                }
            }
            catch
            {
            }

            return true;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Expects two values, the current CloudItem and a bool for an active download or recording; a
    /// wrong count or any null value gives black.
    /// </summary>
    public class AppBackgroundColorConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(values == null || values.Length != 2 || values.Any(v => v == null))
            {
                return Color.Black;
            }

            try
            {
                // A value of the wrong type makes these casts throw, and the catch then gives
                // black.
                CloudItem currentCloudItem = (CloudItem)values[0];
                bool hasActiveDownloadOrRecording = (bool)values[1];
                switch (currentCloudItem)
                {
                    case CloudItem.Content:
                    case CloudItem.Queue:
                    case CloudItem.Library:
                        // Content, Queue and Library use 0xFF212121 only while something is
                        // active, Shop always uses it, and Account and any other item use black.
                        return hasActiveDownloadOrRecording ? Color.FromUint(0xFF212121) : Color.Black;
                    case CloudItem.Shop:
                        return Color.FromUint(0xFF212121);
                    case CloudItem.Account:
                    default:
                        return Color.Black;
                }

            }
            catch
            {
            }

            return Color.Black;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Parses the value's text as a long and formats positive sizes; zero, negative or unparseable
    /// input returns the integer 0, not a string.
    /// </summary>
    public class FileSizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            long num;

            if (long.TryParse(value?.ToString(), out num) && num > 0)
            {
                return StringTools.GetFileSizeString(num, false, true);
            }
            else
            {
                return 0;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Returns true only for a DateTime, or a string parsed as one, that is neither
    /// DateTime.MinValue nor DateTime.MaxValue; null, other types and unparseable strings give
    /// false.
    /// </summary>
    public class ValidDateTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            DateTime? dateTimeValue = null;
            if(value is string)
            {
                if(DateTime.TryParse((string)value, out DateTime d))
                {
                    dateTimeValue = d;
                }
            }
            else if(value is DateTime)
            {
                dateTimeValue = (DateTime)value;
            }

            return dateTimeValue != null && dateTimeValue.Value != DateTime.MinValue && dateTimeValue.Value != DateTime.MaxValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// The parameter gives a width; when it parses as a positive integer and the value is a
    /// non-blank URL, the query is extended, otherwise the value is returned unchanged.
    /// </summary>
    public class UrlToExtendPillarboxThumbnailUrlConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(int.TryParse(parameter?.ToString(), out int xtendImageWidth))
            {
                if(xtendImageWidth > 0)
                {
                    string sourceUri = value?.ToString();
                    if(!string.IsNullOrWhiteSpace(sourceUri))
                    {
                        string newUri = sourceUri;
                        // Picks the separator from whether a query already exists: "img.jpg" with
                        // width 320 becomes "img.jpg?width=320&extend=true&size=small", and
                        // "img.jpg?a=1" becomes "img.jpg?a=1&width=320&extend=true&size=small".
                        if (newUri.Contains("?"))
                        {
                            newUri += "&";
                        }
                        else
                        {
                            newUri += "?";
                        }
                        return newUri + "width=" + xtendImageWidth.ToString() + "&extend=true&size=small";
                    }
                }
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Works out a square channel tile size from the screen size, with three tiles per row in
    /// portrait and four in landscape, and returns the size for the current orientation. The bound
    /// value is not read.
    /// </summary>
    public class WrapPanelChannelsSizeConverter : IValueConverter
    {
        private static readonly int[] NavigationMenuWidth = { 80, 104 };
        private static readonly char[] ParameterSplitChars = { ',' };
        private const int channelsPerRowsPortrait = 3;
        private const int channelsPerRowsLandscape = 4;
        /// <summary>
        /// GetService can return null, and then no size is computed; the field is static, so all
        /// instances share one resolved service.
        /// </summary>
        private static readonly IDeviceInfo deviceInfo = Host.Services.GetService<IDeviceInfo>();

        /// <summary>
        /// These fields keep the last computed sizes, so if a later Convert throws, the previous
        /// result (or 90 at first) is returned.
        /// </summary>
        private double calculatedSizePortrait = 90;
        private double calculatedSizeLandscape = 90;

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (deviceInfo != null)
                {
                    double paddingLeftMarginPortrait = 0;
                    double paddingLeftMarginLandscape = 0;
                    double paddingRightMarginPortrait = 0;
                    double paddingRightMarginLandscape = 0;

                    // The parameter holds four comma-separated numbers: left portrait, left
                    // landscape, right portrait, right landscape. With fewer than four, all stay
                    // 0, and an entry that does not parse becomes 0 through TryParse.
                    string[] param = parameter?.ToString()?.Split(ParameterSplitChars, StringSplitOptions.RemoveEmptyEntries);
                    if (param != null && param.Length > 3)
                    {
                        double.TryParse(param[0], out paddingLeftMarginPortrait);
                        double.TryParse(param[1], out paddingLeftMarginLandscape);
                        double.TryParse(param[2], out paddingRightMarginPortrait);
                        double.TryParse(param[3], out paddingRightMarginLandscape);
                    }

                    Size size;
                    // On desktop the full screen size is divided by the screen scale times 3.0,
                    // not taken as it is.
                    if (Device.Idiom == TargetIdiom.Desktop)
                    {
                        double size_scale = deviceInfo.GetScreenScale() * 3.0;
                        size = deviceInfo.GetFullScreenSize();
                        size.Width /= size_scale;
                        size.Height /= size_scale;
                    }
                    else
                    {
                        size = deviceInfo.GetScreenSize();
                    }

                    double laneWidthPaddingLeft;
                    double laneWidthPaddingRight;
                    double laneWidthRightMarginPortrait;
                    double laneWidthRightMarginLandscape;
                    // Phones use the portrait padding values for both orientations and other
                    // idioms use the landscape values; the landscape width also subtracts
                    // NavigationMenuWidth at index 0 on phones and index 1 elsewhere.
                    if (Device.Idiom == TargetIdiom.Phone)
                    {
                        laneWidthPaddingLeft = paddingLeftMarginPortrait;
                        laneWidthPaddingRight = paddingLeftMarginPortrait + NavigationMenuWidth[0];
                        laneWidthRightMarginPortrait = channelsPerRowsPortrait * paddingRightMarginPortrait;
                        laneWidthRightMarginLandscape = channelsPerRowsLandscape * paddingRightMarginPortrait;
                    }
                    else
                    {
                        laneWidthPaddingLeft = paddingLeftMarginLandscape;
                        laneWidthPaddingRight = paddingLeftMarginLandscape + NavigationMenuWidth[1];
                        laneWidthRightMarginPortrait = channelsPerRowsPortrait * paddingRightMarginLandscape;
                        laneWidthRightMarginLandscape = channelsPerRowsLandscape * paddingRightMarginLandscape;
                    }

                    // Example on a phone with a 375 by 812 screen and parameter "10,12,5,6":
                    // portrait is floor((375 - 10 - 3*5) / 3) = 116, and landscape is floor((812 -
                    // (10 + 80) - 4*5) / 4) = 175.
                    calculatedSizePortrait = Math.Floor((Math.Min(size.Width, size.Height) - laneWidthPaddingLeft - laneWidthRightMarginPortrait) / channelsPerRowsPortrait);
                    calculatedSizeLandscape = Math.Floor((Math.Max(size.Width, size.Height) - laneWidthPaddingRight - laneWidthRightMarginLandscape) / channelsPerRowsLandscape);
                }
            }
            catch
            {
            }
            // When the service is missing, the orientation test is false and the landscape size is
            // returned.
            return (deviceInfo?.GetScreenOrientation() == DeviceOrientation.Portrait) ? calculatedSizePortrait : calculatedSizeLandscape;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// The value must be a boxed int, or the cast throws. A non-int parameter goes through
    /// Convert.ToInt32, so "3" gives 3 and a null parameter gives 0.
    /// </summary>
    public class IsEQIntConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int valueOne = (int)value;
            int valueTwo = parameter is int ? (int)parameter : System.Convert.ToInt32(parameter, System.Globalization.CultureInfo.InvariantCulture);

            return (valueOne == valueTwo);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Unlike the equality converter, this one calls parameter.ToString(), so a null parameter
    /// throws instead of comparing with 0.
    /// </summary>
    public class IsNEQIntConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int valueOne = (int)value;
            int valueTwo = parameter is int ? (int)parameter : int.Parse(parameter.ToString(), System.Globalization.CultureInfo.InvariantCulture);

            return (valueOne != valueTwo);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// The value must be a boxed long; a boxed int makes the cast throw InvalidCastException even
    /// though the numbers would compare.
    /// </summary>
    public class IsGTLongConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            long valueOne = (long)value;
            long valueTwo = parameter is long ? (long)parameter : long.Parse(parameter.ToString(), System.Globalization.CultureInfo.InvariantCulture);

            return (valueOne > valueTwo);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// The parameter must name a StoragePathsType member, because Enum.Parse throws for any other
    /// text. The result is free-space text for that storage, or the unavailable text when the
    /// parameter is null, removable storage is unsupported or no paths exist; the bound value is
    /// not read.
    /// </summary>
    public class DownloadLocationConverter : IValueConverter
    {
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
        private readonly ILocalLibrary localLibraryService = Host.Services.GetRequiredService<ILocalLibrary>();

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (parameter != null)
            {
                StoragePathsType paths_type = (StoragePathsType)Enum.Parse(typeof(StoragePathsType), parameter.ToString());

                if (paths_type != StoragePathsType.Removable || deviceInfoService.HasRemovableStorageSupport)
                {
                    List<string> path = localLibraryService.GetStoragePaths(paths_type);

                    if (path != null && path.Count > 0)
                    {
                        // The whole list of paths for the type goes to GetFreeSpaceInfo, and the
                        // formatted result is logged before it is returned.
                        string storage_free_space = string.Format(System.Globalization.CultureInfo.InvariantCulture, StringResources.DownloadLocationFreeSpaceFormat, deviceInfoService.GetFreeSpaceInfo(path));
                        Logger.Log("INFO: DownloadLocationConverter.Convert: Storage(" + paths_type.ToString() + "): " + storage_free_space);
                        return storage_free_space;
                    }
                }
            }
            return StringResources.DownloadLocationFreeSpaceUnavailable;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

    public class QualityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only a non-negative int is converted. Enum.TryParse accepts any numeric string, so a
            // number that names no VideoQuality member, such as 99, still comes back as
            // (VideoQuality)99. Any other value gives an empty string, so callers receive either
            // an enum or a string.
            if(value is int v)
            {
                if (v > -1 && Enum.TryParse(value.ToString(), out VideoQuality q))
                {
                    return q;
                }
            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
