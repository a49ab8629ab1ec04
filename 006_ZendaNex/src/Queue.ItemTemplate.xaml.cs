/*
 * Builds, in code, the list cell for each queue row: a thumbnail beside a title, duration and
 * description, plus context actions that move or delete the row's item. Each action's command is
 * bound through this view's own BindingContext, while its parameter is the row's item, so the
 * queue object is told which item to act on. Converters and styles are looked up by key, with
 * converters found through FindResource, which checks this view's resources before the
 * application's. Rows are made fully transparent while the queue is refreshing.
 */
using FFImageLoading.Forms;
using Prism.Commands;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    public partial class Queue : SlidingContentView
    {
        private object LoadQueueItemTemplate()
        {
            var cell = new CustomViewCell();
            cell.SetValue(CustomViewCell.CanMoveProperty, true);

            // The four move actions are added in the order up, down, top, bottom, and this order
            // sets their order in the menu.
            cell.ContextActions.Add(CreateQueueAction(StringResources.UpAction, "BindingContext.Queue.MoveUp"));
            cell.ContextActions.Add(CreateQueueAction(StringResources.DownAction, "BindingContext.Queue.MoveDown"));
            cell.ContextActions.Add(CreateQueueAction(StringResources.TopAction, "BindingContext.Queue.MoveToTop"));
            cell.ContextActions.Add(CreateQueueAction(StringResources.BottomAction, "BindingContext.Queue.MoveToBottom"));

            var deleteAction = CreateQueueAction(StringResources.DeleteAction, "BindingContext.Queue.Delete");
            // Delete goes last and is flagged destructive, so the platform may style it as a
            // destructive action.
            deleteAction.IsDestructive = true;
            cell.ContextActions.Add(deleteAction);

            var rowGrid = new Grid
            {
                Opacity = 1d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = (Thickness)new OnIdiom<Thickness>
                {
                    Default = new Thickness(0d, 4d, 0d, 4d),
                    Phone = new Thickness(0d, 3d, 0d, 3d)
                }
            };
            // Column 0 sizes to the thumbnail, which stays in the default column; column 1 takes
            // all remaining width for the text stack.
            rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) });

            // The binding's source is this view, not the row item, so every row reads the same
            // queue's IsRefreshing flag; while it matches, the setter drops the row's opacity from
            // 1 to 0.
            var refreshingTrigger = new DataTrigger(typeof(Grid))
            {
                Binding = new Binding("BindingContext.Queue.IsRefreshing", source: this),
                Value = "True"
            };
            refreshingTrigger.Setters.Add(new Setter { Property = VisualElement.OpacityProperty, Value = 0d });
            rowGrid.Triggers.Add(refreshingTrigger);

            var thumbnail = new CachedImage
            {
                Aspect = Aspect.AspectFit,
                BitmapOptimizations = false,
                TransformPlaceholders = false,
                FadeAnimationEnabled = false,
                LoadingPlaceholder = ImageSource.FromFile("defaultThumb.png")
            };
            // If the converter key is not found, FindResource returns null, the cast stays null
            // and the binding passes the raw value unconverted.
            thumbnail.SetBinding(CachedImage.SourceProperty, new Binding("SmallThumbnailDataExtendPillarbox",
                converter: (IValueConverter)FindResource("byteArrayToImageSourceConverter")));
            thumbnail.SetDynamicResource(VisualElement.StyleProperty, "ItemImage");
            rowGrid.Children.Add(thumbnail);

            var detailsStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Center,
                Padding = (Thickness)new OnIdiom<Thickness>
                {
                    Default = new Thickness(0d, 0d, 18d, 0d),
                    Phone = new Thickness(0d, 0d, 9d, 0d)
                }
            };
            Grid.SetColumn(detailsStack, 1);

            var titleGrid = new Grid { ColumnSpacing = 0d };
            // The title column is star-sized and the duration column is auto-sized, so the
            // duration keeps its full width and a long title is truncated at its tail instead.
            titleGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) });
            titleGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var titleLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                Margin = (Thickness)new OnIdiom<Thickness>
                {
                    // The right margin of 14 (7 on phones) keeps the title from running into the
                    // duration.
                    Default = new Thickness(0d, 0d, 14d, 0d),
                    Phone = new Thickness(0d, 0d, 7d, 0d)
                }
            };
            Grid.SetColumn(titleLabel, 0);
            titleLabel.SetBinding(Label.TextProperty, new Binding("FullTitle"));
            titleLabel.SetDynamicResource(VisualElement.StyleProperty, "FullTitleMediaLabel");
            titleGrid.Children.Add(titleLabel);

            var durationLabel = new Label
            {
                TextColor = Color.FromRgb(140, 140, 140),
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.End,
                LineBreakMode = LineBreakMode.TailTruncation
            };
            Grid.SetColumn(durationLabel, 1);
            durationLabel.SetBinding(Label.TextProperty, new Binding("Duration",
                converter: (IValueConverter)FindResource("durationConverter")));
            durationLabel.SetDynamicResource(VisualElement.StyleProperty, "DurationMediaLabel");
            titleGrid.Children.Add(durationLabel);

            detailsStack.Children.Add(titleGrid);

            var descriptionLabel = new Label
            {
                TextColor = Color.FromRgb(140, 140, 140),
                LineBreakMode = LineBreakMode.TailTruncation
            };
            descriptionLabel.SetBinding(Label.TextProperty, new Binding("Description"));
            descriptionLabel.SetDynamicResource(VisualElement.StyleProperty, "DescriptionMediaLabel");
            detailsStack.Children.Add(descriptionLabel);

            rowGrid.Children.Add(detailsStack);

            cell.View = rowGrid;
            return cell;
        }

        private MenuItem CreateQueueAction(string text, string commandPath)
        {
            var action = new MenuItem { Text = text };
            // The path starts at BindingContext because the source is this view, so the command
            // comes from the view's queue object rather than from the row.
            action.SetBinding(MenuItem.CommandProperty, new Binding(commandPath, source: this));
            // "." binds to the menu item's own binding context, which is the row's item, and
            // passes it as the command parameter.
            action.SetBinding(MenuItem.CommandParameterProperty, new Binding("."));
            return action;
        }

        private object FindResource(string key)
        {
            // The view's own resources take precedence; a key found here hides an application
            // resource with the same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            // Null when neither dictionary holds the key, including when there is no current
            // application.
            return null;
        }
    }
}
