using System;
using System.Globalization;
using Xamarin.Forms;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// True for a channel that takes a sign-in of any kind.
    /// </summary>
    public class ChannelHasLoginConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is ChannelEx channel && channel.CredentialsType != ChannelCredentialsType.Anonymous;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
