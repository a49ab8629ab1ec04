namespace ZendaNex.Droid
{
    /// <summary>
    /// The interpolation kernels ResamplingService can resample with.
    /// </summary>
    public enum ResamplingFilters
    {
        CubicConvolution
    }
}
