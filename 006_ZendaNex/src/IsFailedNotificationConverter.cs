using System;
using System.Globalization;
using Xamarin.Forms;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// True for the notification types that report a recording that failed (FailedRecording,
    /// RecordingIssue, BrowsingError), the ones the Cloud view model reports as failed.
    /// </summary>
    public class IsFailedNotificationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is NotificationType type &&
                (type == NotificationType.FailedRecording || type == NotificationType.RecordingIssue || type == NotificationType.BrowsingError);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
