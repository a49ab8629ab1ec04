using System;
using System.Globalization;
using Xamarin.Forms;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// A channel's short name, or its name when it has none.
    /// </summary>
    public class ChannelShortNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var channel = value as ChannelEx;
            return string.IsNullOrWhiteSpace(channel?.ShortName) ? channel?.Name : channel.ShortName;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
