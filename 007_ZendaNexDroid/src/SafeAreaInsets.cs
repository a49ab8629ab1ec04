/*
 * Reports zero insets on every edge, so Android layouts reserve no safe area.
 */
namespace ZendaNex.Droid
{
    public class SafeAreaInsets : ISafeAreaInsets
    {
        public double Top => 0;

        public double Left => 0;

        public double Right => 0;

        public double Bottom => 0;
    }
}
