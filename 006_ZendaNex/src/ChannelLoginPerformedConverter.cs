using System;
using System.Globalization;
using Xamarin.Forms;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// True for a channel the user has signed in to.
    /// </summary>
    public class ChannelLoginPerformedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is ChannelEx channel && (channel.LoginInfo?.LoginPerformed ?? false);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
