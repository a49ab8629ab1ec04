/*
 * An FFImageLoading transformation that passes the bitmap to a blur service, which is resolved
 * from Host.Services when the instance is created. The blur radius starts at 20.
 */
using System;
using System.Globalization;
using FFImageLoading.Work;
using Microsoft.Extensions.DependencyInjection;

namespace ZendaNex
{
    public class CustomBlurredTransformation : ITransformation
    {
        private readonly ICustomBlurredTransformation customBlurredTransformationService = Host.Services.GetRequiredService<ICustomBlurredTransformation>();

        public CustomBlurredTransformation()
        {
            this.Radius = 20;
        }

        public float Radius { get; set; }
        /// <summary>
        /// The radius is part of the key and is formatted invariantly, so radius 20 gives
        /// "CustomBlurredTransformation,radius=20" and different radii give different keys.
        /// </summary>
        public string Key => string.Format(CultureInfo.InvariantCulture, "CustomBlurredTransformation,radius={0}", this.Radius);

        public IBitmap Transform(IBitmap sourceBitmap, string path, ImageSource source, bool isPlaceholder, string key)
        {
            try
            {
                return this.customBlurredTransformationService.GetBlurredImage(sourceBitmap, this.Radius);
            }
            catch (Exception e)
            {
                // A failure is logged and becomes a null bitmap instead of propagating.
                Logger.Log("ERROR: CustomBlurredTransformation.Transform: " + e.Message);
                return null;
            }
        }
    }
}
