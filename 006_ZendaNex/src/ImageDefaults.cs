/*
 * Image size defaults: DefaultAspectRatio equals 16 divided by 9, and MinAspectRatio is square.
 */
namespace ZendaNex
{
    public static class ImageDefaults
    {
        public const int HeightPhone = 54;
        public const int HeightOther = 80;

        public const double MinAspectRatio = 1.0d;
        public const double DefaultAspectRatio = 1.7777777777777777d;
    }
}
