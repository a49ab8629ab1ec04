/*
 * Builds, in code, the row template for a notification list: a CustomViewCell whose view is a
 * three-row grid. The rows hold a header, an expandable details panel and a separator. Per-row
 * values such as Status, Type, FullTitle, ThumbnailDataUri, IsExpanded and IsLastItemInGroup bind
 * to the row's own context, the notification item. The Delete command and the IsRefreshing flag
 * are reached through the notifications element's BindingContext, using explicit binding sources.
 * Data triggers, not code, pick which status label and title show, dim read items and hide rows
 * during a refresh, while platformValue resolves the thumbnail's per-platform transformation as
 * the cell is built.
 */
using System.Collections.Generic;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using ZendaNex.Model;
using Xamarin.Forms;

namespace ZendaNex
{
    public partial class Notifications : SlidingContentView
    {
        /// <summary>
        /// Each call builds a fresh cell with its own controls, triggers and bindings, returned as
        /// object. Cells share only the notifications element, which serves as a binding source.
        /// </summary>
        internal object LoadDataTemplate()
        {
            // This element is the source for both delete bindings, the refresh trigger and the
            // details panel, because its BindingContext, not the row item, holds Notifications.
            var notificationsReference = notifications;

            var cell = new CustomViewCell();
            cell.SetBinding(CustomViewCell.CheckedProperty, new Binding("Checked"));

            var deleteAction = new MenuItem
            {
                Text = StringResources.DeleteAction,
                IsDestructive = true,
            };
            // With an explicit source the path starts at the element, then walks its
            // BindingContext, then Notifications, then the Delete command; without it the path
            // would start at the row's item.
            deleteAction.SetBinding(MenuItem.CommandProperty, new Binding("BindingContext.Notifications.Delete", source: notificationsReference));
            // A "." Binding passes the row's BindingContext itself, the notification item, as
            // the command parameter.
            deleteAction.SetBinding(MenuItem.CommandParameterProperty, new Binding("."));
            // The context action is one of two delete routes; the tap on the header's third column
            // is the other, bound to the same command and parameter.
            cell.ContextActions.Add(deleteAction);

            // Row 0 is the header, 80 units tall or 54 on phones; rows 1 and 2 size to their
            // content for the details panel and separator.
            var itemGrid = new Grid
            {
                Margin = new Thickness(0),
                RowSpacing = 0,
                Padding = new Thickness(0),
                Opacity = 1,
                BackgroundColor = Color.FromRgb(33, 33, 33),
                RowDefinitions =
                {
                    new RowDefinition { Height = new OnIdiom<GridLength> { Default = 80, Phone = 54 } },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                },
                Triggers =
                {
                    new DataTrigger(typeof(Grid))
                    {
                        // While IsRefreshing matches "True" the whole row drops to opacity 0,
                        // keeping its place and size in the list; when the value changes back the
                        // trigger restores Opacity 1.
                        Binding = new Binding("BindingContext.Notifications.IsRefreshing", source: notificationsReference),
                        Value = "True",
                        Setters =
                        {
                            new Setter { Property = VisualElement.OpacityProperty, Value = 0d }
                        }
                    },
                },
            };

            // Auto, Star, Auto: the thumbnail and delete button take their own widths and the
            // details block takes whatever width is left.
            var headerGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto },
                },
            };

            // The thumbnail is 78 square, 52 on phones, inside an 80 or 54 header row, leaving 2
            // units. TransformPlaceholders makes the default thumb take the same transformation;
            // failed loads are retried twice before ErrorPlaceholder shows.
            var thumbnail = new CachedImage
            {
                VerticalOptions = LayoutOptions.Center,
                BitmapOptimizations = false,
                TransformPlaceholders = true,
                FadeAnimationEnabled = false,
                RetryCount = 2,
                Aspect = Aspect.AspectFill,
                LoadingPlaceholder = ImageSource.FromFile("defaultThumb.png"),
                ErrorPlaceholder = ImageSource.FromFile("defaultThumb.png"),
                Margin = new OnIdiom<Thickness> { Default = new Thickness(28, 0, 0, 0), Phone = new Thickness(14, 0, 0, 0) },
                Transformations =
                {
                    platformValue(new OnPlatform<FFImageLoading.Work.ITransformation>
                    {
                        Platforms =
                        {
                            new On
                            {
                                // iOS and Android get a CircleTransformation with the shown
                                // arguments, UWP and WinPhone a RoundedTransformation(60).
                                Platform = new List<string> { "iOS", "Android" },
                                Value = new CircleTransformation(40, "#FFFFFF")
                            },
                            new On
                            {
                                Platform = new List<string> { "UWP", "WinPhone" },
                                Value = new RoundedTransformation(60)
                            },
                        }
                    })
                },
                HeightRequest = new OnIdiom<double> { Default = 78, Phone = 52 },
                WidthRequest = new OnIdiom<double> { Default = 78, Phone = 52 },
            };
            Grid.SetColumn(thumbnail, 0);
            // Only Source is bound; every other thumbnail setting is fixed for all rows.
            thumbnail.SetBinding(CachedImage.SourceProperty, new Binding("ThumbnailDataUri"));
            headerGrid.Children.Add(thumbnail);

            // Row 0 holds the unread dot and status labels, row 1 the title; the left padding of
            // 8, 3 on phones, separates the text from the thumbnail.
            var detailsGrid = new Grid
            {
                VerticalOptions = LayoutOptions.Center,
                ColumnSpacing = 0,
                RowSpacing = 2,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto },
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                },
                Padding = new OnIdiom<Thickness> { Default = new Thickness(8, 0, 0, 0), Phone = new Thickness(3, 0, 0, 0) },
                Triggers =
                {
                    new DataTrigger(typeof(Grid))
                    {
                        // For a read notification the whole details block, status and title
                        // together, is drawn at 30% opacity.
                        Binding = new Binding("Status"),
                        Value = NotificationStatus.Read,
                        Setters =
                        {
                            new Setter { Property = VisualElement.OpacityProperty, Value = 0.3 }
                        }
                    },
                },
            };
            Grid.SetColumn(detailsGrid, 1);

            // The unread dot gets no row or column, so it sits at row 0, column 0, the same cell
            // as the three status labels, and is hidden once the item is read.
            detailsGrid.Children.Add(new Image
            {
                Source = ImageSource.FromFile("notificationsUnread.png"),
                VerticalOptions = LayoutOptions.Center,
                Margin = new OnIdiom<Thickness> { Default = new Thickness(0, 0, 8, 0), Phone = new Thickness(0, 0, 5, 0) },
                WidthRequest = new OnIdiom<double> { Default = 12, Phone = 6 },
                HeightRequest = new OnIdiom<double> { Default = 12, Phone = 6 },
                Triggers =
                {
                    new DataTrigger(typeof(Image))
                    {
                        Binding = new Binding("Status"),
                        Value = NotificationStatus.Read,
                        Setters =
                        {
                            new Setter { Property = VisualElement.IsVisibleProperty, Value = false }
                        }
                    },
                },
            });

            // Each status label starts hidden and its trigger only sets IsVisible true, so it
            // shows just while its condition holds and falls back to hidden when it stops.
            var readyStatus = new Label
            {
                Text = StringResources.NotificationsRecordingReady,
                TextColor = Color.White,
                IsVisible = false,
                Triggers =
                {
                    new DataTrigger(typeof(Label))
                    {
                        // Shown when Type equals NotificationType.NewRecording.
                        Binding = new Binding("Type"),
                        Value = NotificationType.NewRecording,
                        Setters =
                        {
                            new Setter { Property = VisualElement.IsVisibleProperty, Value = true }
                        }
                    },
                },
            };
            // The style is looked up by key at runtime and reapplied if the resource changes; the
            // TextColor set above is a local value, so it wins over any colour the style sets.
            readyStatus.SetDynamicResource(VisualElement.StyleProperty, "ItemStatusLabel");
            detailsGrid.Children.Add(readyStatus);

            var expiringStatus = new Label
            {
                Text = StringResources.NotificationsRecordingExpiring,
                TextColor = Color.FromRgb(255, 168, 0),
                IsVisible = false,
                Triggers =
                {
                    new DataTrigger(typeof(Label))
                    {
                        // Shown when Type equals NotificationType.DownloadExpiring, in orange.
                        Binding = new Binding("Type"),
                        Value = NotificationType.DownloadExpiring,
                        Setters =
                        {
                            new Setter { Property = VisualElement.IsVisibleProperty, Value = true }
                        }
                    },
                },
            };
            expiringStatus.SetDynamicResource(VisualElement.StyleProperty, "ItemStatusLabel");
            detailsGrid.Children.Add(expiringStatus);

            var failedStatus = new Label
            {
                Text = StringResources.NotificationsRecordingFailed,
                TextColor = Color.FromRgb(248, 60, 60),
                IsVisible = false,
                Triggers =
                {
                    new DataTrigger(typeof(Label))
                    {
                        // Failure is tested through the converter found under
                        // "failedRecordingConverter", not by matching one Type value; the
                        // converted result is compared with "True". failedTitle uses the same
                        // test.
                        Binding = new Binding("Type", converter: FindConverter("failedRecordingConverter")),
                        Value = "True",
                        Setters =
                        {
                            new Setter { Property = VisualElement.IsVisibleProperty, Value = true }
                        }
                    },
                },
            };
            failedStatus.SetDynamicResource(VisualElement.StyleProperty, "ItemStatusLabel");
            detailsGrid.Children.Add(failedStatus);

            var readyTitle = new CustomLabel
            {
                IsVisible = false,
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                Triggers =
                {
                    new DataTrigger(typeof(CustomLabel))
                    {
                        // Unlike readyStatus, this title's visibility comes from the converter
                        // found under "successNotificationConverter", compared with "True".
                        Binding = new Binding("Type", converter: FindConverter("successNotificationConverter")),
                        Value = "True",
                        Setters =
                        {
                            new Setter { Property = VisualElement.IsVisibleProperty, Value = true }
                        }
                    },
                },
            };
            // Row 1 spanning all three columns places the title below the status line, across the
            // dot's column too.
            Grid.SetColumnSpan(readyTitle, 3);
            Grid.SetRow(readyTitle, 1);
            // stringFormat passes FullTitle into the resource format; for example a format "Ready:
            // {0}" with FullTitle "Match" would show "Ready: Match".
            readyTitle.SetBinding(Label.TextProperty, new Binding("FullTitle", stringFormat: StringResources.NotificationsRecordingReadyFormat));
            readyTitle.SetDynamicResource(VisualElement.StyleProperty, "MediumFontLabel");
            readyTitle.SetValue(CustomLabel.LinesCountProperty, 1);
            readyTitle.SetValue(CustomLabel.LinesCountProperty, (int)new OnIdiom<int> { Default = 2, Phone = 1 });
            detailsGrid.Children.Add(readyTitle);

            // Like readyTitle, this title spans all three columns of row 1, below the status labels.
            var expiringTitle = new CustomLabel
            {
                Triggers =
                {
                    new DataTrigger(typeof(CustomLabel))
                    {
                        Binding = new Binding("Type"),
                        Value = NotificationType.DownloadExpiring,
                        Setters =
                        {
                            new Setter { Property = VisualElement.IsVisibleProperty, Value = true }
                        }
                    },
                },
            };
            Grid.SetColumnSpan(expiringTitle, 3);
            Grid.SetRow(expiringTitle, 1);
            // Same pattern as readyTitle, but with the expiring format and the ItemTitleLabel
            // style.
            expiringTitle.SetBinding(Label.TextProperty, new Binding("FullTitle", stringFormat: StringResources.NotificationsRecordingExpiringFormat));
            expiringTitle.SetDynamicResource(VisualElement.StyleProperty, "ItemTitleLabel");
            detailsGrid.Children.Add(expiringTitle);

            var failedTitle = new CustomLabel
            {
                Triggers =
                {
                    new DataTrigger(typeof(CustomLabel))
                    {
                        // Visible under the same converter test as failedStatus, so the failed
                        // status line and the failed title appear together.
                        Binding = new Binding("Type", converter: FindConverter("failedRecordingConverter")),
                        Value = "True",
                        Setters =
                        {
                            new Setter { Property = VisualElement.IsVisibleProperty, Value = true }
                        }
                    },
                },
            };
            Grid.SetColumnSpan(failedTitle, 3);
            Grid.SetRow(failedTitle, 1);
            failedTitle.SetBinding(Label.TextProperty, new Binding("FullTitle", stringFormat: StringResources.NotificationsRecordingFailedFormat));
            failedTitle.SetDynamicResource(VisualElement.StyleProperty, "ItemTitleLabel");
            detailsGrid.Children.Add(failedTitle);

            // detailsGrid was put in column 1 before its children were added, so it fills the
            // header's Star column.
            headerGrid.Children.Add(detailsGrid);

            // The stack fills the header's full height in column 2, so the tappable area is the
            // whole column, not just the icon.
            var deleteButton = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
            };
            Grid.SetColumn(deleteButton, 2);

            var deleteTap = new TapGestureRecognizer();
            deleteTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.Notifications.Delete", source: notificationsReference));
            deleteTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            // One tap is enough; the command gets the row's item through the "." parameter
            // binding, just as the context action does.
            deleteTap.NumberOfTapsRequired = 1;
            deleteButton.GestureRecognizers.Add(deleteTap);

            // The icon is 26 units, 18 on phones, with 28 or 14 on each side, so the column is 26
            // + 56 = 82 wide, or 18 + 28 = 46 on phones. RetryCount is 0 for this bundled file.
            deleteButton.Children.Add(new CachedImage
            {
                BackgroundColor = Color.Transparent,
                BitmapOptimizations = false,
                TransformPlaceholders = false,
                FadeAnimationEnabled = false,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                RetryCount = 0,
                Aspect = Aspect.AspectFit,
                Source = ImageSource.FromFile("xCircle.png"),
                Margin = new OnIdiom<Thickness> { Default = new Thickness(28, 0, 28, 0), Phone = new Thickness(14, 0, 14, 0) },
                HeightRequest = new OnIdiom<double> { Default = 26, Phone = 18 },
                WidthRequest = new OnIdiom<double> { Default = 26, Phone = 18 },
            });

            headerGrid.Children.Add(deleteButton);
            // The header has no row set, so it lands in row 0, the fixed-height row.
            itemGrid.Children.Add(headerGrid);

            var itemDetails = new NotificationItemDetails();
            Grid.SetRow(itemDetails, 1);
            // The details panel in row 1 shows only while the item's IsExpanded is true.
            itemDetails.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsExpanded"));
            // ContainerBindingContext gives the panel the notifications element's BindingContext,
            // the same object the delete bindings go through, alongside its own row item.
            itemDetails.SetBinding(NotificationItemDetails.ContainerBindingContextProperty, new Binding("BindingContext", source: notificationsReference));
            itemGrid.Children.Add(itemDetails);

            // The separator line is inset from both sides, by 90 and 40, or 60 and 20 on phones,
            // and is 1 unit tall, 0.5 on phones.
            var separator = new BoxView
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.FromRgb(116, 116, 116),
                IsVisible = true,
                Triggers =
                {
                    new DataTrigger(typeof(BoxView))
                    {
                        // For the last item of a group the separator is hidden, so no line is
                        // drawn under it.
                        Binding = new Binding("IsLastItemInGroup"),
                        Value = "True",
                        Setters =
                        {
                            new Setter { Property = VisualElement.IsVisibleProperty, Value = false }
                        }
                    },
                },
                Margin = new OnIdiom<Thickness> { Default = new Thickness(90, 2, 40, 0), Phone = new Thickness(60, 1, 20, 0) },
                MinimumHeightRequest = new OnIdiom<double> { Default = 1, Phone = 0.5 },
                HeightRequest = new OnIdiom<double> { Default = 1, Phone = 0.5 },
            };
            Grid.SetRow(separator, 2);
            itemGrid.Children.Add(separator);

            // The grid is the cell's entire view; the cell itself only adds the Checked binding
            // and the context action.
            cell.View = itemGrid;
            return cell;
        }

        /// <summary>
        /// The OnPlatform's value for this platform (C# applies no conversion to an interface type
        /// such as ITransformation, so the OnPlatform can't be added as it is).
        /// </summary>
        private static T platformValue<T>(OnPlatform<T> onPlatform) => onPlatform;
    }
}
