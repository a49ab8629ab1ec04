using System;
using System.Globalization;
using FFImageLoading.Work;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// Rounds one top corner of an image (Style) with Radius and draws a BorderColor border of
    /// BorderWidth along it; the drawing is done by the platform's ICustomCornersTransformation.
    /// </summary>
    public class CustomCornersTransformation : BindableObject, ITransformation
    {
        public static readonly BindableProperty RadiusProperty = BindableProperty.Create(nameof(Radius), typeof(double), typeof(CustomCornersTransformation), 0d);
        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create(nameof(BorderWidth), typeof(double), typeof(CustomCornersTransformation), 0d);
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(CustomCornersTransformation), Color.Default);
        public static readonly BindableProperty StyleProperty = BindableProperty.Create(nameof(Style), typeof(CornersTransformationStyle), typeof(CustomCornersTransformation), CornersTransformationStyle.TopLeft);

        public double Radius
        {
            get { return (double)GetValue(RadiusProperty); }
            set { SetValue(RadiusProperty, value); }
        }

        public double BorderWidth
        {
            get { return (double)GetValue(BorderWidthProperty); }
            set { SetValue(BorderWidthProperty, value); }
        }

        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }

        public CornersTransformationStyle Style
        {
            get { return (CornersTransformationStyle)GetValue(StyleProperty); }
            set { SetValue(StyleProperty, value); }
        }

        /// <summary>
        /// Every setting is part of the key, so FFImageLoading caches each look separately.
        /// </summary>
        public string Key => string.Format(CultureInfo.InvariantCulture, "CustomCornersTransformation,radius={0},borderWidth={1},borderColor={2},style={3}",
            Radius, BorderWidth, BorderColor.ToHex(), Style);

        public IBitmap Transform(IBitmap sourceBitmap, string path, FFImageLoading.Work.ImageSource source, bool isPlaceholder, string key)
        {
            try
            {
                var service = Host.Services.GetRequiredService<ICustomCornersTransformation>();
                return service.GetRoundedImage(sourceBitmap, (float)Radius, BorderColor, (float)BorderWidth, Style);
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: CustomCornersTransformation.Transform: " + e.Message);
                return null;
            }
        }
    }
}
