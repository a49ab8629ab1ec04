/*
 * Builds, in code, a data template for a square channel tile whose rounded, clipped image loads
 * from the bound item's thumbnail URL.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    public partial class DorlevikRootView : ContentView
    {
        private DataTemplate CreateChannelTileTemplate()
        {
            // The factory runs for each templated item, so every tile gets its own grid, frame and
            // image.
            return new DataTemplate(() =>
            {
                var tileGrid = new Grid();
                // The template binding takes the templated parent's context, against which the
                // image's thumbnail binding below resolves.
                tileGrid.SetBinding(BindingContextProperty, new TemplateBinding("BindingContext"));
                // A dynamic resource keeps the tile resized whenever "channelImageSize" changes.
                tileGrid.SetDynamicResource(WidthRequestProperty, "channelImageSize");
                tileGrid.SetDynamicResource(HeightRequestProperty, "channelImageSize");

                var tileImage = new CachedImage
                {
                    Aspect = Aspect.Fill,
                    LoadingPlaceholder = "defaultChannelTile.jpg",
                    FadeAnimationEnabled = true,
                    TransformPlaceholders = true
                };
                tileImage.SetBinding(CachedImage.SourceProperty, "LargeThumbnailUrl");

                // Clipping the zero-padding frame to its bounds rounds the image's corners.
                var tileFrame = new Frame
                {
                    HasShadow = false,
                    Padding = new Thickness(0),
                    CornerRadius = 3f,
                    BackgroundColor = Color.Transparent,
                    IsClippedToBounds = true,
                    Content = tileImage
                };

                tileGrid.Children.Add(tileFrame);
                return tileGrid;
            });
        }
    }
}
