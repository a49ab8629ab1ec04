namespace ZendaNex
{
    /// <summary>
    /// Pixel size of an image. An unknown size (0 x 0) has the square ratio 1.
    /// </summary>
    public class ImageSize
    {
        public int Width { get; set; }

        public int Height { get; set; }

        public double Ratio => Width > 0 && Height > 0 ? (double)Width / Height : 1;
    }
}
