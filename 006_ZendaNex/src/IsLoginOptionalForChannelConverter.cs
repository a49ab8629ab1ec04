using System;
using System.Globalization;
using Xamarin.Forms;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// True for a channel that can be browsed without signing in but offers more after sign-in.
    /// </summary>
    public class IsLoginOptionalForChannelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is ChannelEx channel &&
                (channel.CredentialsType == ChannelCredentialsType.UsernamePasswordOptional ||
                 channel.CredentialsType == ChannelCredentialsType.UsernamePasswordServiceProviderOptional);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
