// Stand-in for FFImageLoading.Transformations.CircleTransformation: crops an image to a circle with a border.
using System.Globalization;
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    public class CircleTransformation : ITransformation
    {
        /// <summary>
        /// borderSize in pixels; borderHexColor as "#RRGGBB".
        /// </summary>
        public CircleTransformation(double borderSize, string borderHexColor)
        {
            BorderSize = borderSize;
            BorderHexColor = borderHexColor;
        }

        public double BorderSize { get; }

        public string BorderHexColor { get; }

        public string Key => string.Format(CultureInfo.InvariantCulture, "CircleTransformation,borderSize={0},borderHexColor={1}", BorderSize, BorderHexColor);

        /// <summary>
        /// Another kind of bitmap is given back unchanged.
        /// </summary>
        public IBitmap Transform(IBitmap sourceBitmap, string path, ImageSource source, bool isPlaceholder, string key)
        {
            var rgba = sourceBitmap as RgbaBitmap;
            return rgba == null ? sourceBitmap : PixelShapes.Circle(rgba, BorderSize, PixelShapes.ParseHexColor(BorderHexColor));
        }
    }
}
