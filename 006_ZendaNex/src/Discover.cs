/*
 * Builds, in code, the row template used by Discover: a CustomViewCell holding a two-row grid with
 * a thumbnail and status badge, a title, duration and description block, a separator, and an
 * arrow. LoadDataTemplate creates each view, binds it to the row's item and wires up data
 * triggers. It gets converters and styles through FindStaticResource, which searches parentValues
 * first and then the application resources. These lookups run while the row is being built, so a
 * missing key throws KeyNotFoundException at that point. The item behind each row must expose
 * ThumbnailWidth, SmallThumbnailUrl, ChannelThumbnailUrl, Name, Duration, Description, IsRecorded,
 * IsRecording, InQueue and Expired.
 */
using System.Collections.Generic;
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace ZendaNex {
    public partial class Discover : global::ZendaNex.SlidingContentView {
        private sealed partial class ItemRowTemplate {
            internal object LoadDataTemplate ()
            {
                // One converter instance turns every image file name below into an ImageSource:
                // the loading placeholder and the status icon images.
                var imageConverter = new global::FFImageLoading.Forms.ImageSourceConverter();
                // Opaque grey with each RGB component near 0.549, shared by the duration and
                // description labels.
                var greyText = new Color(0.5490196347236633, 0.5490196347236633, 0.5490196347236633, 1d);

                var cell = new CustomViewCell();

                // Row spacing is zero so the thin second row sits directly under the content. That
                // row is 1 unit tall, or 0.5 on phones, and gets no children, so it only adds a
                // small gap below each row.
                var rootGrid = new Grid { RowSpacing = 0d };
                rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                rootGrid.RowDefinitions.Add(new RowDefinition
                {
                    Height = new OnIdiom<GridLength> { Default = new GridLength(1), Phone = new GridLength(0.5) }
                });

                var contentGrid = new Grid();
                Grid.SetRow(contentGrid, 0);
                var thumbnailColumn = new ColumnDefinition();
                // The thumbnail column's width comes from each item's ThumbnailWidth. The star
                // column takes the remaining space, and the auto column is sized to the arrow.
                thumbnailColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("ThumbnailWidth"));
                contentGrid.ColumnDefinitions.Add(thumbnailColumn);
                contentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                contentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                // An AbsoluteLayout lets the status icon be drawn on top of the thumbnail in the
                // same cell.
                var thumbnailLayout = new AbsoluteLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetColumn(thumbnailLayout, 0);

                var thumbnail = new CachedImage();
                // The small thumbnail is the main image and the channel thumbnail is the error
                // placeholder. A bundled tile is shown while loading.
                thumbnail.SetBinding(CachedImage.SourceProperty, new Binding("SmallThumbnailUrl"));
                thumbnail.SetBinding(CachedImage.ErrorPlaceholderProperty, new Binding("ChannelThumbnailUrl"));
                thumbnail.BitmapOptimizations = false;
                thumbnail.LoadingPlaceholder = (ImageSource)imageConverter.ConvertFromInvariantString("defaultChannelTile.jpg");
                thumbnail.Aspect = Aspect.AspectFill;
                thumbnail.TransformPlaceholders = false;
                thumbnail.FadeAnimationEnabled = false;
                // With no retries, a failed load goes straight to the channel-thumbnail error
                // placeholder.
                thumbnail.RetryCount = 0;
                thumbnail.HorizontalOptions = LayoutOptions.FillAndExpand;
                thumbnail.VerticalOptions = LayoutOptions.FillAndExpand;
                thumbnail.SetDynamicResource(VisualElement.StyleProperty, "ItemImage");
                // Proportional bounds (0,0,1,1) with All flags stretch the thumbnail over the
                // whole layout, less its margin.
                AbsoluteLayout.SetLayoutBounds(thumbnail, new Rectangle(0d, 0d, 1d, 1d));
                AbsoluteLayout.SetLayoutFlags(thumbnail, AbsoluteLayoutFlags.All);
                thumbnail.Margin = new OnIdiom<Thickness> { Default = new Thickness(4d), Phone = new Thickness(2d) };

                // The behavior receives the whole row item through the "." binding, together with
                // the item's Expired value.
                var expiredBehavior = new FFImageLoadingSessionExpiredBehavior();
                expiredBehavior.SetBinding(FFImageLoadingSessionExpiredBehavior.ContentItemProperty, new Binding("."));
                expiredBehavior.SetBinding(FFImageLoadingSessionExpiredBehavior.ExpiredProperty, new Binding("Expired"));
                thumbnail.Behaviors.Add(expiredBehavior);
                thumbnailLayout.Children.Add(thumbnail);

                var statusIcon = new CachedImage
                {
                    Aspect = Aspect.AspectFill,
                    BitmapOptimizations = false,
                    TransformPlaceholders = false,
                    FadeAnimationEnabled = false
                };
                // A proportional position of (1,1) pins the icon to the bottom-right corner. The
                // -1 width and height mean auto size, so the WidthRequest and HeightRequest below
                // (40, or 22 on phones) decide its size.
                AbsoluteLayout.SetLayoutBounds(statusIcon, new Rectangle(1d, 1d, -1d, -1d));
                AbsoluteLayout.SetLayoutFlags(statusIcon, AbsoluteLayoutFlags.PositionProportional);
                statusIcon.Source = (ImageSource)imageConverter.ConvertFromInvariantString("previouslyRecorded.png");
                // The icon starts hidden with the previouslyRecorded image. Only the triggers
                // below make it visible.
                statusIcon.IsVisible = false;

                // When IsRecorded matches "True", the icon is shown with its default
                // previously-recorded image.
                var recordedTrigger = new DataTrigger(typeof(CachedImage)) { Binding = new Binding("IsRecorded"), Value = "True" };
                recordedTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
                statusIcon.Triggers.Add(recordedTrigger);

                // When IsRecording matches, the icon is shown and its source switches to the
                // downloading image.
                var recordingTrigger = new DataTrigger(typeof(CachedImage)) { Binding = new Binding("IsRecording"), Value = "True" };
                recordingTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
                recordingTrigger.Setters.Add(new Setter
                {
                    Property = CachedImage.SourceProperty,
                    Value = imageConverter.ConvertFromInvariantString("libraryDownloading.png")
                });
                statusIcon.Triggers.Add(recordingTrigger);

                // A queued item gets the same visible downloading image as one being recorded.
                var queuedTrigger = new DataTrigger(typeof(CachedImage)) { Binding = new Binding("InQueue"), Value = "True" };
                queuedTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
                queuedTrigger.Setters.Add(new Setter
                {
                    Property = CachedImage.SourceProperty,
                    Value = imageConverter.ConvertFromInvariantString("libraryDownloading.png")
                });
                statusIcon.Triggers.Add(queuedTrigger);

                // The icon's margins match the thumbnail's, so it lines up with the image's inner
                // edge.
                statusIcon.Margin = new OnIdiom<Thickness> { Default = new Thickness(4d), Phone = new Thickness(2d) };
                statusIcon.WidthRequest = new OnIdiom<double> { Default = 40d, Phone = 22d };
                statusIcon.HeightRequest = new OnIdiom<double> { Default = 40d, Phone = 22d };
                thumbnailLayout.Children.Add(statusIcon);
                contentGrid.Children.Add(thumbnailLayout);

                // Left padding of 10, or 5 on phones, keeps the text away from the thumbnail.
                // Center alignment places the text block in the middle of the row's height.
                var detailsGrid = new Grid
                {
                    VerticalOptions = LayoutOptions.Center,
                    RowSpacing = 2d,
                    Padding = new OnIdiom<Thickness> { Default = new Thickness(10d, 0d, 0d, 0d), Phone = new Thickness(5d, 0d, 0d, 0d) }
                };
                Grid.SetColumn(detailsGrid, 1);
                // Two auto rows: the title and duration share the first row, and the description
                // spans both columns in the second.
                detailsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                detailsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var titleLabel = new Label();
                titleLabel.SetBinding(Label.TextProperty, new Binding("Name"));
                titleLabel.TextColor = Color.White;
                titleLabel.SetDynamicResource(VisualElement.StyleProperty, "FullTitleMediaLabel");
                titleLabel.LineBreakMode = LineBreakMode.TailTruncation;
                detailsGrid.Children.Add(titleLabel);

                var durationLabel = new Label();
                Grid.SetColumn(durationLabel, 1);
                // Resolved once, while the row is built. If the key is absent, building the row
                // throws.
                var durationConverter = (IValueConverter)FindStaticResource("durationConverter");
                durationLabel.SetBinding(Label.TextProperty, new Binding("Duration", converter: durationConverter));
                durationLabel.TextColor = greyText;
                durationLabel.SetDynamicResource(VisualElement.StyleProperty, "DurationMediaLabel");
                detailsGrid.Children.Add(durationLabel);

                var descriptionLabel = new Label();
                Grid.SetRow(descriptionLabel, 1);
                Grid.SetColumnSpan(descriptionLabel, 2);
                descriptionLabel.SetBinding(Label.TextProperty, new Binding("Description"));
                descriptionLabel.TextColor = greyText;
                descriptionLabel.SetDynamicResource(VisualElement.StyleProperty, "DescriptionMediaLabel");
                descriptionLabel.LineBreakMode = LineBreakMode.TailTruncation;

                // The description label is hidden whenever this converter maps the item's
                // Description to True.
                var emptyConverter = (IValueConverter)FindStaticResource("nullOrWhiteSpaceStringToBoolConverter");
                var emptyDescriptionTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("Description", converter: emptyConverter),
                    Value = "True"
                };
                emptyDescriptionTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
                descriptionLabel.Triggers.Add(emptyDescriptionTrigger);
                detailsGrid.Children.Add(descriptionLabel);
                contentGrid.Children.Add(detailsGrid);

                // No row or column is set, so the separator lands in row 0, column 0 of the
                // content grid. Its appearance comes entirely from the MediaItemsBoxView style.
                var separator = new BoxView();
                separator.SetDynamicResource(VisualElement.StyleProperty, "MediaItemsBoxView");
                contentGrid.Children.Add(separator);

                var arrowLayout = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.End,
                    Padding = new Thickness(0d, 0d, 5d, 0d)
                };
                Grid.SetColumn(arrowLayout, 2);
                // This overwrites the padding set in the initializer above. The final padding is
                // 18 on all sides, or 9 on phones.
                arrowLayout.Padding = new OnIdiom<Thickness> { Default = new Thickness(18d), Phone = new Thickness(9d) };

                var arrowImage = new CachedImage();
                // Unlike the dynamic styles above, this style is read once from resources and will
                // not update if the resource changes later.
                arrowImage.Style = (Style)FindStaticResource("FolderArrowCachedImage");
                arrowLayout.Children.Add(arrowImage);
                contentGrid.Children.Add(arrowLayout);

                rootGrid.Children.Add(contentGrid);
                cell.View = rootGrid;
                return cell;
            }

            /// <summary>
            /// Returns the first match for key, or throws KeyNotFoundException if none is found.
            /// The search order is the resources of each VisualElement in parentValues, in order,
            /// then the current application's resources.
            /// </summary>
            private object FindStaticResource (string key)
            {
                // When parentValues is null, the search goes straight to the application
                // resources.
                if (parentValues != null)
                {
                    foreach (var value in parentValues)
                    {
                        // Entries that are not VisualElements, or that have no resource
                        // dictionary, are skipped. An earlier entry that has the key wins over
                        // later ones.
                        if (value is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var resource))
                            return resource;
                    }
                }
                // If there is no current application, the lookup falls through to the exception.
                var appResources = Application.Current?.Resources;
                if (appResources != null && appResources.TryGetValue(key, out var appResource))
                    return appResource;
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}
