using System;

namespace ZendaNex.Droid
{
    /// <summary>
    /// Resamples an image held as planes indexed [x, y] (one plane per channel) to a new size,
    /// first along x and then along y, with the kernel chosen in Filter. When shrinking, the
    /// kernel is widened by the scale so every source pixel contributes.
    /// </summary>
    public class ResamplingService
    {
        public ResamplingFilters Filter { get; set; } = ResamplingFilters.CubicConvolution;

        public ushort[][,] Resample(ushort[][,] input, int nWidth, int nHeight)
        {
            int width = input[0].GetLength(0);
            int height = input[0].GetLength(1);
            var output = new ushort[input.Length][,];

            for (int c = 0; c < input.Length; c++)
            {
                var horizontal = new double[nWidth, height];
                var weightsX = getWeights(width, nWidth);
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < nWidth; x++)
                    {
                        double sum = 0;
                        foreach (var (index, weight) in weightsX[x])
                        {
                            sum += input[c][index, y] * weight;
                        }
                        horizontal[x, y] = sum;
                    }
                }

                output[c] = new ushort[nWidth, nHeight];
                var weightsY = getWeights(height, nHeight);
                for (int x = 0; x < nWidth; x++)
                {
                    for (int y = 0; y < nHeight; y++)
                    {
                        double sum = 0;
                        foreach (var (index, weight) in weightsY[y])
                        {
                            sum += horizontal[x, index] * weight;
                        }
                        output[c][x, y] = (ushort)Math.Min(Math.Max(Math.Round(sum), 0), 255);
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// For each target position, the source indices it reads and their normalised weights.
        /// </summary>
        private (int, double)[][] getWeights(int sourceSize, int targetSize)
        {
            double scale = (double)targetSize / sourceSize;
            double support = 2.0 / Math.Min(scale, 1.0);
            var weights = new (int, double)[targetSize][];

            for (int i = 0; i < targetSize; i++)
            {
                double center = (i + 0.5) / scale - 0.5;
                int left = (int)Math.Floor(center - support);
                int right = (int)Math.Ceiling(center + support);
                var list = new System.Collections.Generic.List<(int, double)>();
                double total = 0;

                for (int j = left; j <= right; j++)
                {
                    double weight = kernel((j - center) * Math.Min(scale, 1.0));
                    if (weight != 0)
                    {
                        list.Add((Math.Min(Math.Max(j, 0), sourceSize - 1), weight));
                        total += weight;
                    }
                }

                for (int k = 0; k < list.Count; k++)
                {
                    list[k] = (list[k].Item1, list[k].Item2 / total);
                }

                weights[i] = list.ToArray();
            }

            return weights;
        }

        private double kernel(double x)
        {
            // Keys' cubic convolution with a = -0.5.
            x = Math.Abs(x);
            if (x <= 1)
            {
                return 1.5 * x * x * x - 2.5 * x * x + 1;
            }
            if (x < 2)
            {
                return -0.5 * x * x * x + 2.5 * x * x - 4 * x + 2;
            }
            return 0;
        }
    }
}
