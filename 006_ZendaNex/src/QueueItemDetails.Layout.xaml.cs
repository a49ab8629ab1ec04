/*
 * Builds the queue item details view in code, binding its images, status text and metadata labels
 * to SelectedItem, with a collapsible description.
 */
using FFImageLoading.Forms;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ZendaNex.Model;

namespace ZendaNex
{
    public partial class QueueItemDetails : ItemDetailsView, IItemDetails
    { 
        private QueueItemDetails queueItemDetails;
        private CustomCachedImage queueImage;
        private Label airDateLabel;
        /// <summary>
        /// Both expandable states reset this scroll to the top; while collapsed, its touch events
        /// are also disabled.
        /// </summary>
        private CustomScrollView descriptionScroll;
        private CustomLabel descriptionLabel;

        private void InitializeComponent()
        {
            queueItemDetails = this;

            var nameBreadcrumbsConverter = new NameBreadcrumbsConverter();
            var durationConverter = new DurationConverter { Milliseconds = true };
            var dateConverter = new DateConverter();
            var nullToBoolConverter = new NullToBoolConverter();
            var notNullOrWhiteSpaceStringToBoolConverter = new NotNullOrWhiteSpaceStringToBoolConverter();
            var isGTIntConverter = new IsGTIntConverter();
            var qualityConverter = new QualityConverter();

            Resources = new ResourceDictionary
            {
                { "nameBreadcrumbsConverter", nameBreadcrumbsConverter },
                { "durationConverter", durationConverter },
                { "dateConverter", dateConverter },
                { "nullToBoolConverter", nullToBoolConverter },
                { "notNullOrWhiteSpaceStringToBoolConverter", notNullOrWhiteSpaceStringToBoolConverter },
                { "isGTIntConverter", isGTIntConverter },
                { "qualityConverter", qualityConverter }
            };

            SetBinding(SelectedItemProperty, new Binding("SelectedItem"));

            bool isPhone = Device.Idiom == TargetIdiom.Phone;
            bool isUwp = Device.RuntimePlatform == Device.UWP;

            var rootGrid = new Grid
            {
                BackgroundColor = Color.Black,
                RowSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(3, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(7, GridUnitType.Star) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.2, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) }
                }
            };

            // Blurred backdrop
            var backgroundImage = new CachedImage
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Aspect = Aspect.AspectFill,
                TransformPlaceholders = true,
                Opacity = 0.3
            };
            Grid.SetColumnSpan(backgroundImage, 3);
            var backgroundImageTrigger = new MultiTrigger(typeof(CachedImage));
            backgroundImageTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("SelectedItem", converter: nullToBoolConverter), Value = "False" });
            backgroundImageTrigger.Setters.Add(new Setter { Property = CachedImage.LoadingPlaceholderProperty, Value = new Binding("SelectedItem.SmallThumbnailUri") });
            backgroundImageTrigger.Setters.Add(new Setter { Property = CachedImage.ErrorPlaceholderProperty, Value = ImageSource.FromFile("defaultThumb.png") });
            backgroundImageTrigger.Setters.Add(new Setter { Property = CachedImage.SourceProperty, Value = new Binding("SelectedItem.LargeThumbnailUri") });
            backgroundImage.Triggers.Add(backgroundImageTrigger);
            backgroundImage.Transformations.Add(new CustomBlurredTransformation { Radius = 15f });
            rootGrid.Children.Add(backgroundImage);

            // Thumbnail area
            var thumbnailGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                },
                Padding = isPhone ? new Thickness(37, 18, 37, 36) : new Thickness(75, 36, 75, 72)
            };
            Grid.SetColumnSpan(thumbnailGrid, 3);

            var imageGrid = new Grid
            {
                Style = (Style)Application.Current.Resources["CenteredGridStyle"]
            };
            Grid.SetRowSpan(imageGrid, 2);

            queueImage = new CustomCachedImage
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Aspect = Aspect.AspectFit
            };
            Grid.SetColumn(queueImage, 1);
            Grid.SetRow(queueImage, 1);
            var queueImageTrigger = new MultiTrigger(typeof(CustomCachedImage));
            queueImageTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("SelectedItem", converter: nullToBoolConverter), Value = "False" });
            queueImageTrigger.Setters.Add(new Setter { Property = CachedImage.LoadingPlaceholderProperty, Value = new Binding("SelectedItem.SmallThumbnailUri") });
            queueImageTrigger.Setters.Add(new Setter { Property = CachedImage.ErrorPlaceholderProperty, Value = ImageSource.FromFile("defaultThumb.png") });
            queueImageTrigger.Setters.Add(new Setter { Property = CachedImage.SourceProperty, Value = new Binding("SelectedItem.LargeThumbnailUri") });
            queueImage.Triggers.Add(queueImageTrigger);
            imageGrid.Children.Add(queueImage);

            var qualityImage = new Image
            {
                Style = (Style)Application.Current.Resources["QualityImageStyle"]
            };
            Grid.SetColumn(qualityImage, 1);
            Grid.SetRow(qualityImage, 1);
            var qualityImageTrigger = new MultiTrigger(typeof(Image));
            qualityImageTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsLoaded", source: queueImage), Value = "True" });
            qualityImageTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsVisible", source: queueImage), Value = "True" });
            qualityImageTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            qualityImage.Triggers.Add(qualityImageTrigger);
            imageGrid.Children.Add(qualityImage);

            thumbnailGrid.Children.Add(imageGrid);
            rootGrid.Children.Add(thumbnailGrid);

            // Status button
            var statusGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.EndAndExpand,
                TranslationY = isPhone ? 18d : 24d
            };
            Grid.SetColumnSpan(statusGrid, 3);

            var statusButton = new DetailsImageButtonFrame();
            statusButton.SetValue(DetailsImageButtonFrame.ButtonBackgroundColorProperty, Color.Black);
            statusButton.SetValue(DetailsImageButtonFrame.ButtonBorderColorProperty, new Color(0, 0.8, 1, 1));
            statusButton.SetValue(DetailsImageButtonFrame.TextProperty, StringResources.QueueItemDetailsQueuedStatus);
            statusButton.SetBinding(DetailsImageButtonFrame.CommandProperty, new Binding("CloseCommand", source: this));
            var statusTrigger = new DataTrigger(typeof(DetailsImageButtonFrame))
            {
                Binding = new Binding("SelectedItem.RecordingStatus"),
                Value = RecordingStatus.Started
            };
            statusTrigger.Setters.Add(new Setter { Property = DetailsImageButtonFrame.TextProperty, Value = StringResources.QueueItemDetailsActiveStatus });
            statusButton.Triggers.Add(statusTrigger);
            statusButton.Content = new Image
            {
                Aspect = Aspect.AspectFit,
                Source = ImageSource.FromFile("cloudEmpty.png"),
                WidthRequest = isPhone ? 28d : 40d
            };
            statusGrid.Children.Add(statusButton);
            rootGrid.Children.Add(statusGrid);

            // Details area
            var detailsGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(0.11, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.78, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.11, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(0.18, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(0.82, GridUnitType.Star) }
                }
            };
            Grid.SetRow(detailsGrid, 1);
            Grid.SetColumnSpan(detailsGrid, 3);

            var detailsStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetColumn(detailsStack, 1);
            Grid.SetRow(detailsStack, 1);

            var seriesLabel = new Label
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                TextColor = Color.White,
                FontAttributes = FontAttributes.Bold
            };
            seriesLabel.SetDynamicResource(VisualElement.StyleProperty, "LargeFontLabel");
            seriesLabel.SetBinding(Label.TextProperty, new Binding("SelectedItem.Series"));
            detailsStack.Children.Add(seriesLabel);

            var titleLabel = new Label
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                TextColor = Color.White,
                FontAttributes = FontAttributes.Bold
            };
            titleLabel.SetDynamicResource(VisualElement.StyleProperty, "ExtraMediumFontLabel");
            titleLabel.SetBinding(Label.TextProperty, new Binding("SelectedItem.Title"));
            detailsStack.Children.Add(titleLabel);

            var browsePathScroll = new CustomScrollView
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Fill,
                Orientation = ScrollOrientation.Horizontal,
                Padding = isUwp ? new Thickness(0, 0, 0, 16) : default(Thickness)
            };
            browsePathScroll.SetValue(CustomScrollView.DisableBouncesProperty, true);
            browsePathScroll.SetValue(CustomScrollView.HideHorizontalScrollIndicatorProperty, true);

            var browsePathLabel = new CustomLabel();
            browsePathLabel.SetDynamicResource(VisualElement.StyleProperty, "BrowsePathStyle");
            browsePathLabel.SetBinding(Label.TextProperty, new Binding("SelectedItem.BrowsePathUI"));
            browsePathLabel.SetBinding(CustomLabel.BoldTextProperty, new Binding("SelectedItem.BrowsePathUI", converter: nameBreadcrumbsConverter));
            browsePathScroll.Content = browsePathLabel;
            detailsStack.Children.Add(browsePathScroll);

            var infoStack = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                Padding = new Thickness(0, 5, 0, 5),
                Orientation = StackOrientation.Horizontal
            };

            airDateLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                TextColor = Color.White
            };
            airDateLabel.SetDynamicResource(VisualElement.StyleProperty, "CompactFontLabel");
            airDateLabel.SetBinding(Label.TextProperty, new Binding("SelectedItem.AirDate", converter: dateConverter));
            airDateLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Text", converter: notNullOrWhiteSpaceStringToBoolConverter, source: airDateLabel));
            infoStack.Children.Add(airDateLabel);

            var durationLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                TextColor = Color.White
            };
            durationLabel.SetDynamicResource(VisualElement.StyleProperty, "CompactFontLabel");
            durationLabel.SetBinding(Label.TextProperty, new Binding("SelectedItem.Duration", converter: durationConverter));
            infoStack.Children.Add(durationLabel);

            var qualityLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            qualityLabel.SetDynamicResource(VisualElement.StyleProperty, "CompactFontLabel");
            qualityLabel.TextColor = Color.White;
            qualityLabel.SetBinding(Label.TextProperty, new Binding("SelectedItem.Quality", converter: qualityConverter, stringFormat: StringResources.QueueItemDetailsQualityFormat));
            qualityLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("SelectedItem.Quality", converter: isGTIntConverter, converterParameter: "-1"));
            infoStack.Children.Add(qualityLabel);

            detailsStack.Children.Add(infoStack);

            descriptionScroll = new CustomScrollView
            {
                IsClippedToBounds = true,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
                Padding = isUwp ? new Thickness(0, 0, 16, 0) : default(Thickness)
            };
            descriptionScroll.SetValue(CustomScrollView.TouchEventsDisabledProperty, false);
            descriptionScroll.SizeChanged += onDescriptionScrollSizeChanged;

            var expandedTrigger = new MultiTrigger(typeof(CustomScrollView));
            expandedTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsExpandable", source: this), Value = "True" });
            expandedTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsExpanded", source: this), Value = "True" });
            expandedTrigger.Setters.Add(new Setter { Property = CustomScrollView.ScrollToProperty, Value = "0,0" });
            descriptionScroll.Triggers.Add(expandedTrigger);

            var collapsedTrigger = new MultiTrigger(typeof(CustomScrollView));
            collapsedTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsExpandable", source: this), Value = "True" });
            collapsedTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsExpanded", source: this), Value = "False" });
            collapsedTrigger.Setters.Add(new Setter { Property = CustomScrollView.TouchEventsDisabledProperty, Value = true });
            collapsedTrigger.Setters.Add(new Setter { Property = CustomScrollView.ScrollToProperty, Value = "0,0" });
            descriptionScroll.Triggers.Add(collapsedTrigger);

            descriptionLabel = new CustomLabel
            {
                Margin = new Thickness(0),
                TextColor = Color.White
            };
            descriptionLabel.SetDynamicResource(VisualElement.StyleProperty, "CompactFontLabel");
            descriptionLabel.SetValue(BaseLabel.LineSpacingProperty, 1.4);
            descriptionLabel.PropertyChanged += onDescriptionLabelPropertyChanged;
            descriptionLabel.SetBinding(Label.TextProperty, new Binding("SelectedItem.Description"));
            descriptionScroll.Content = descriptionLabel;
            detailsStack.Children.Add(descriptionScroll);

            var moreLabel = new Label();
            moreLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsExpandable", source: this));
            moreLabel.SetDynamicResource(VisualElement.StyleProperty, "MoreBtnStyle");
            var moreTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            moreTap.Tapped += moreButtonTapped;
            moreLabel.GestureRecognizers.Add(moreTap);
            var moreTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("IsExpanded", source: this),
                Value = "True"
            };
            moreTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = StringResources.LessExpander });
            moreLabel.Triggers.Add(moreTrigger);
            detailsStack.Children.Add(moreLabel);

            detailsGrid.Children.Add(detailsStack);
            rootGrid.Children.Add(detailsGrid);

            Content = rootGrid;
        }
    }
}
