/*
 * Builds, in code, the view for one category tile: a two-row grid whose top row stacks a thumbnail
 * and a channel logo in one cell and whose bottom row shows the item name. Apart from the tap
 * command, every binding resolves against the tile's own binding context. The tap command instead
 * reads SelectItem from this root view's binding context and passes the item's ContentItem. Sizes
 * come from dynamic resources and from ForPlatform, and FindResource supplies the logo's cache key
 * factory from this view's resources or the application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using FFImageLoading.Forms;

namespace ZendaNex
{
    public partial class DorlevikRootView : ContentView
    {
        private View CreateCategoryItemView()
        {
            // Any idiom other than phone, such as tablet or desktop, takes the larger margins and
            // logo height.
            bool isPhone = Device.Idiom == TargetIdiom.Phone;

            var grid = new Grid();
            // Each tile gets its own name scope, so every created grid can register "thumb"
            // without clashing with other tiles.
            INameScope nameScope = new NameScope();
            NameScope.SetNameScope(grid, nameScope);
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var imageGrid = new Grid
            {
                IsClippedToBounds = true,
                Margin = isPhone ? new Thickness(2, 0, 0, 0) : new Thickness(3, 0, 0, 0)
            };
            Grid.SetRow(imageGrid, 0);
            // Dynamic resources let the image area follow later changes to these keys; the name
            // label uses the same width key, so text and image share one width.
            imageGrid.SetDynamicResource(VisualElement.WidthRequestProperty, "categoryImageWidthRequest");
            imageGrid.SetDynamicResource(VisualElement.HeightRequestProperty, "categoryImageHeightRequest");

            var tap = new TapGestureRecognizer();
            // With source: this, the path resolves against this root view, so SelectItem comes
            // from the view's own context rather than the tile's item, while the parameter below
            // stays relative to the item.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectItem", source: this));
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, "ContentItem");
            imageGrid.GestureRecognizers.Add(tap);

            var thumb = new CachedImage
            {
                Aspect = Aspect.AspectFill,
                LoadingPlaceholder = ImageSource.FromFile("defaultChannelTileLandscape.jpg"),
                FadeAnimationEnabled = true,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            nameScope.RegisterName("thumb", thumb);
            // An existing StyleId is kept; only a null one is replaced.
            if (thumb.StyleId == null)
            {
                thumb.StyleId = "thumb";
            }
            thumb.SetBinding(CachedImage.SourceProperty, "LargeThumbnailUrl");
            thumb.SetBinding(CachedImage.RetryCountProperty, "ImageRetryCount");
            thumb.SetBinding(CachedImage.CacheTypeProperty, "ImageCacheType");

            // The behavior receives both the item and its Expired flag as bound properties, so a
            // change to either reaches it.
            var expiredBehavior = new FFImageLoadingSessionExpiredBehavior();
            expiredBehavior.SetBinding(FFImageLoadingSessionExpiredBehavior.ContentItemProperty, "ContentItem");
            expiredBehavior.SetBinding(FFImageLoadingSessionExpiredBehavior.ExpiredProperty, "ContentItem.Expired");
            thumb.Behaviors.Add(expiredBehavior);
            imageGrid.Children.Add(thumb);

            // End and Start put the logo at the bottom-left of the image area, drawn over the
            // thumbnail because both sit in imageGrid's single cell.
            var logo = new CachedImage
            {
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Start,
                Margin = new Thickness(0),
                Aspect = Aspect.AspectFill,
                LoadingPlaceholder = ImageSource.FromFile("defaultChannelTileLandscape.jpg"),
                FadeAnimationEnabled = false,
                TransformPlaceholders = false,
                HeightRequest = isPhone ? 20d : 40d
            };
            logo.SetBinding(CachedImage.SourceProperty, "ChannelUberLogoUrl");
            // The as cast leaves CacheKeyFactory null when the key is missing or the resource is
            // not an ICacheKeyFactory.
            logo.CacheKeyFactory = FindResource("TopRightRoundedImageFactory") as ICacheKeyFactory;

            var corners = new CustomCornersTransformation();
            corners.SetValue(CustomCornersTransformation.BorderColorProperty, Color.Black);
            corners.SetValue(CustomCornersTransformation.StyleProperty, CornersTransformationStyle.TopRight);
            // On Android, for example, this gives a 2-unit black border and a radius of 15 on the
            // top-right corner; on an unlisted platform both are 0.
            corners.SetValue(CustomCornersTransformation.BorderWidthProperty, ForPlatform(1d, 2d, 6d));
            corners.SetValue(CustomCornersTransformation.RadiusProperty, ForPlatform(8d, 15d, 15d));
            logo.Transformations.Add(corners);
            imageGrid.Children.Add(logo);

            grid.Children.Add(imageGrid);

            // Tail truncation plus the shared width resource cuts long names with an ellipsis at
            // the image's width.
            var nameLabel = new Label
            {
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                Margin = isPhone ? new Thickness(2, 4, 0, 0) : new Thickness(3, 6, 0, 0)
            };
            Grid.SetRow(nameLabel, 1);
            nameLabel.SetBinding(Label.TextProperty, "Name");
            nameLabel.SetDynamicResource(VisualElement.StyleProperty, "MediumFontLabel");
            nameLabel.SetDynamicResource(VisualElement.WidthRequestProperty, "categoryImageWidthRequest");
            grid.Children.Add(nameLabel);

            return grid;
        }

        /// <summary>
        /// Returns one of three values by the running platform; any other platform falls back to 0.
        /// </summary>
        private static double ForPlatform(double iOS, double android, double uwp)
        {
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    return iOS;
                case Device.Android:
                    return android;
                case Device.UWP:
                    return uwp;
                default:
                    return 0d;
            }
        }

        /// <summary>
        /// Checks this view's Resources first, then the application's; returns null if neither
        /// holds the key or either dictionary is unavailable.
        /// </summary>
        private object FindResource(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                return value;
            }
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }
            return null;
        }
    }
}
