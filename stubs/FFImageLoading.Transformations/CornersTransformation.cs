// Stand-in for FFImageLoading.Transformations.CornersTransformation: rounds chosen corners of an image.
using System.Globalization;
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    /// <summary>
    /// Corner sizes are radii in pixels; only the corners CornersTransformType names are rounded.
    /// </summary>
    public class CornersTransformation : ITransformation
    {
        public double TopLeftCornerSize { get; set; }

        public double TopRightCornerSize { get; set; }

        public double BottomLeftCornerSize { get; set; }

        public double BottomRightCornerSize { get; set; }

        public CornerTransformType CornersTransformType { get; set; } = CornerTransformType.AllRounded;

        public string Key => string.Format(CultureInfo.InvariantCulture, "CornersTransformation,tl={0},tr={1},bl={2},br={3},type={4}",
            TopLeftCornerSize, TopRightCornerSize, BottomLeftCornerSize, BottomRightCornerSize, CornersTransformType);

        /// <summary>
        /// Another kind of bitmap is given back unchanged.
        /// </summary>
        public IBitmap Transform(IBitmap sourceBitmap, string path, ImageSource source, bool isPlaceholder, string key)
        {
            var rgba = sourceBitmap as RgbaBitmap;
            if (rgba == null)
                return sourceBitmap;

            return PixelShapes.RoundCorners(rgba,
                Has(CornerTransformType.TopLeftRounded) ? TopLeftCornerSize : 0,
                Has(CornerTransformType.TopRightRounded) ? TopRightCornerSize : 0,
                Has(CornerTransformType.BottomLeftRounded) ? BottomLeftCornerSize : 0,
                Has(CornerTransformType.BottomRightRounded) ? BottomRightCornerSize : 0);
        }

        private bool Has(CornerTransformType corner) => (CornersTransformType & corner) == corner;
    }
}
