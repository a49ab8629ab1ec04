// Stand-in for FFImageLoading.Transformations.RoundedTransformation: rounds every corner of an image.
using System.Globalization;
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    public class RoundedTransformation : ITransformation
    {
        /// <summary>
        /// The corner radius in pixels.
        /// </summary>
        public RoundedTransformation(double radius)
        {
            Radius = radius;
        }

        public double Radius { get; }

        public string Key => string.Format(CultureInfo.InvariantCulture, "RoundedTransformation,radius={0}", Radius);

        /// <summary>
        /// Another kind of bitmap is given back unchanged.
        /// </summary>
        public IBitmap Transform(IBitmap sourceBitmap, string path, ImageSource source, bool isPlaceholder, string key)
        {
            var rgba = sourceBitmap as RgbaBitmap;
            return rgba == null ? sourceBitmap : PixelShapes.RoundCorners(rgba, Radius, Radius, Radius, Radius);
        }
    }
}
