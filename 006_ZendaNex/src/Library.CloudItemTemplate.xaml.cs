/*
 * Builds one row cell for the library's item list entirely in code, with context actions, a
 * thumbnail and download badge, title, duration, description, expiry, progress text, an edit
 * checkbox and a thin progress bar. Bindings without a source resolve against the row item that
 * becomes the cell's BindingContext, such as FullTitle, DownloadStatus and Checked. Bindings with
 * source: this reach through this view's own BindingContext to its Library and Account objects, so
 * the same cell reacts to view-wide state like refreshing, edit mode and the subscription.
 * FindStaticResource supplies the converters while the cell is being built, so those resources
 * must be reachable from this view at that moment.
 */
using System.ComponentModel;
using System.Linq;
using FFImageLoading.Forms;
using ZendaNex.Model;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    public partial class Library : SlidingContentView
    {
        /// <summary>
        /// Returns a fresh cell with its own controls on each call. The main grid has four columns:
        /// 0 holds the thumbnail, 1 the text block, and 3 the edit checkbox. The progress bar spans
        /// all four.
        /// </summary>
        private CustomViewCell CreateLibraryItemCell()
        {
            bool isPhone = Device.Idiom == TargetIdiom.Phone;

            CustomViewCell cell = new CustomViewCell();
            cell.SetValue(CustomViewCell.CellSelectionStyleProperty, TableViewCellSelectionStyle.Default);

            MenuItem downloadMenuItem = new MenuItem { Text = StringResources.DownloadAction };
            // The command comes from this view's BindingContext.Library, not from the row, while
            // the "." parameter passes the row item itself. One shared command therefore acts on
            // whichever item was swiped or long-pressed.
            downloadMenuItem.SetBinding(MenuItem.CommandProperty, new Binding("BindingContext.Library.Download", source: this));
            downloadMenuItem.SetBinding(MenuItem.CommandParameterProperty, new Binding("."));
            cell.ContextActions.Add(downloadMenuItem);

            // Cancel and delete use the same view-command plus item-parameter pattern. All three
            // actions are added for every item, whatever its download status.
            MenuItem cancelMenuItem = new MenuItem { Text = StringResources.CancelAction };
            cancelMenuItem.SetBinding(MenuItem.CommandProperty, new Binding("BindingContext.Library.CancelDownload", source: this));
            cancelMenuItem.SetBinding(MenuItem.CommandParameterProperty, new Binding("."));
            cell.ContextActions.Add(cancelMenuItem);

            // IsDestructive gives the platform's destructive styling to delete, which is red on
            // iOS.
            MenuItem deleteMenuItem = new MenuItem { Text = StringResources.DeleteAction, IsDestructive = true };
            deleteMenuItem.SetBinding(MenuItem.CommandProperty, new Binding("BindingContext.Library.Delete", source: this));
            deleteMenuItem.SetBinding(MenuItem.CommandParameterProperty, new Binding("."));
            cell.ContextActions.Add(deleteMenuItem);

            BaseGrid mainGrid = new BaseGrid
            {
                Opacity = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ColumnSpacing = 0,
                Padding = Device.RuntimePlatform == Device.UWP ? new Thickness(0, 0, 16, 0) : new Thickness(0)
            };
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            // Either trigger sets opacity to 0 while its flag is true, so rows are hidden during a
            // refresh or a search load. Each trigger reverts to the initial Opacity of 1 when its
            // flag is no longer true.
            DataTrigger refreshingTrigger = new DataTrigger(typeof(BaseGrid))
            {
                Binding = new Binding("BindingContext.Library.IsRefreshing", source: this),
                Value = true
            };
            refreshingTrigger.Setters.Add(new Setter { Property = VisualElement.OpacityProperty, Value = 0d });
            mainGrid.Triggers.Add(refreshingTrigger);

            DataTrigger searchLoadingTrigger = new DataTrigger(typeof(BaseGrid))
            {
                Binding = new Binding("BindingContext.Library.IsSearchLoading", source: this),
                Value = true
            };
            searchLoadingTrigger.Setters.Add(new Setter { Property = VisualElement.OpacityProperty, Value = 0d });
            mainGrid.Triggers.Add(searchLoadingTrigger);

            // Phone gets half the thumbnail padding of other idioms: 4,2 instead of 8,4.
            AbsoluteLayout thumbnailLayout = new AbsoluteLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = isPhone ? new Thickness(4, 2, 4, 2) : new Thickness(8, 4, 8, 4)
            };
            Grid.SetColumn(thumbnailLayout, 0);

            CachedImage thumbnailImage = new CachedImage
            {
                BitmapOptimizations = false,
                TransformPlaceholders = false,
                FadeAnimationEnabled = false,
                RetryCount = 2,
                Aspect = Aspect.AspectFit
            };
            // The converter is looked up once, here at build time. A missing key yields null, and
            // the binding then runs without a converter. A non-converter value under that key
            // makes this cast throw.
            thumbnailImage.SetBinding(CachedImage.SourceProperty, new Binding("SmallThumbnailDataExtendPillarbox", converter: (IValueConverter)FindStaticResource("byteArrayToImageSourceConverter")));
            // The same default image covers both the loading and the failed state, after up to 2
            // retries.
            thumbnailImage.ErrorPlaceholder = ImageSource.FromFile("defaultThumb.png");
            thumbnailImage.LoadingPlaceholder = ImageSource.FromFile("defaultThumb.png");
            thumbnailImage.SetDynamicResource(VisualElement.StyleProperty, "ItemImage");
            // Proportional bounds (0,0,1,1) with flag All stretch the thumbnail over the whole
            // layout.
            AbsoluteLayout.SetLayoutBounds(thumbnailImage, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(thumbnailImage, AbsoluteLayoutFlags.All);
            thumbnailLayout.Children.Add(thumbnailImage);

            CachedImage downloadImage = new CachedImage
            {
                Aspect = Aspect.AspectFill,
                BitmapOptimizations = false,
                TransformPlaceholders = false,
                FadeAnimationEnabled = false,
                Source = ImageSource.FromFile("libraryDownload.png")
            };
            // With PositionProportional, position (1,1) pins the badge to the bottom-right corner.
            // The -1 sizes mean auto size, so the WidthRequest and HeightRequest below apply.
            AbsoluteLayout.SetLayoutBounds(downloadImage, new Rectangle(1, 1, -1, -1));
            AbsoluteLayout.SetLayoutFlags(downloadImage, AbsoluteLayoutFlags.PositionProportional);

            // The badge shows libraryDownload.png by default. Downloading swaps it to
            // libraryDownloading.png, and Completed hides it. Any other status keeps the default
            // icon.
            DataTrigger downloadingImageTrigger = new DataTrigger(typeof(CachedImage))
            {
                Binding = new Binding("DownloadStatus"),
                Value = DownloadStatus.Downloading
            };
            downloadingImageTrigger.Setters.Add(new Setter { Property = CachedImage.SourceProperty, Value = ImageSource.FromFile("libraryDownloading.png") });
            downloadImage.Triggers.Add(downloadingImageTrigger);

            DataTrigger completedImageTrigger = new DataTrigger(typeof(CachedImage))
            {
                Binding = new Binding("DownloadStatus"),
                Value = DownloadStatus.Completed
            };
            completedImageTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
            downloadImage.Triggers.Add(completedImageTrigger);

            // The badge is 22 units square on phones and 40 elsewhere.
            downloadImage.WidthRequest = isPhone ? 22 : 40;
            downloadImage.HeightRequest = isPhone ? 22 : 40;
            thumbnailLayout.Children.Add(downloadImage);
            mainGrid.Children.Add(thumbnailLayout);

            // Two auto-height rows: the title grid defaults to row 0 and the details grid is set
            // to row 1.
            Grid infoGrid = new Grid
            {
                ColumnSpacing = 0,
                VerticalOptions = LayoutOptions.Center,
                RowSpacing = 2,
                Padding = isPhone ? new Thickness(6, 0, 0, 0) : new Thickness(12, 0, 0, 0)
            };
            Grid.SetColumn(infoGrid, 1);
            infoGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            infoGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            infoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            infoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            Grid titleGrid = new Grid
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            titleGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            titleGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            CustomLabel titleLabel = new CustomLabel();
            titleLabel.SetBinding(Label.TextProperty, new Binding("FullTitle"));
            titleLabel.SetDynamicResource(VisualElement.StyleProperty, "LibraryFullTitleLabel");

            // During a cloud search, the label's BoldText receives the view's SearchCloudPhrase.
            // Because the binding is OneTime, the phrase is read when the trigger applies it, not
            // on later edits of the phrase.
            DataTrigger cloudSearchTrigger = new DataTrigger(typeof(CustomLabel))
            {
                Binding = new Binding("BindingContext.Library.IsFromCloudSearch", source: this),
                Value = true
            };
            cloudSearchTrigger.Setters.Add(new Setter
            {
                Property = CustomLabel.BoldTextProperty,
                Value = new Binding("BindingContext.Library.SearchCloudPhrase", BindingMode.OneTime, source: this)
            });
            titleLabel.Triggers.Add(cloudSearchTrigger);
            titleGrid.Children.Add(titleLabel);

            Label durationLabel = new Label();
            // The duration text comes through the durationConverter resource.
            durationLabel.SetBinding(Label.TextProperty, new Binding("Duration", converter: (IValueConverter)FindStaticResource("durationConverter")));
            durationLabel.SetDynamicResource(VisualElement.StyleProperty, "LibraryDurationLabel");
            titleGrid.Children.Add(durationLabel);
            infoGrid.Children.Add(titleGrid);

            Grid detailsGrid = new Grid
            {
                ColumnSpacing = 0,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(detailsGrid, 1);
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            Label descriptionLabel = new Label();
            descriptionLabel.SetBinding(Label.TextProperty, new Binding("Description"));
            descriptionLabel.SetDynamicResource(VisualElement.StyleProperty, "LibraryDescriptionLabel");
            detailsGrid.Children.Add(descriptionLabel);

            Label expiresLabel = new Label
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetColumn(expiresLabel, 1);
            // Expires is first converted to remaining days, then formatted with
            // LibraryExpiresFormat. Whether it shows at all comes from the item's
            // ExpiresLabelVisible.
            expiresLabel.SetBinding(Label.TextProperty, new Binding("Expires", converter: (IValueConverter)FindStaticResource("expirationDaysRemainingConverter"), stringFormat: StringResources.LibraryExpiresFormat));
            expiresLabel.TextColor = Color.FromHex("#0090FF");
            expiresLabel.HorizontalTextAlignment = TextAlignment.End;
            expiresLabel.SetDynamicResource(VisualElement.StyleProperty, "SmallFontLabel");
            expiresLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ExpiresLabelVisible"));
            expiresLabel.Margin = isPhone ? new Thickness(4, 0, 0, 0) : new Thickness(8, 0, 0, 0);

            // Both conditions must be true at once to turn the expiry text red. The account must
            // have storage and an active or pending-cancel subscription. Otherwise the local blue
            // color set above remains.
            MultiTrigger storageTrigger = new MultiTrigger(typeof(Label));
            storageTrigger.Conditions.Add(new BindingCondition
            {
                Binding = new Binding("BindingContext.Account.UserInfo.Subscription.HasStorage", source: this),
                Value = true
            });
            storageTrigger.Conditions.Add(new BindingCondition
            {
                Binding = new Binding("BindingContext.Account.UserInfo.Subscription.IsActiveOrPendingCancel", source: this),
                Value = true
            });
            storageTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#ff314d") });
            expiresLabel.Triggers.Add(storageTrigger);
            detailsGrid.Children.Add(expiresLabel);

            // The progress text is derived from DownloadProgress by
            // downloadProgressStatusConverter.
            Label progressButtonCloud = new Label();
            progressButtonCloud.SetDynamicResource(VisualElement.StyleProperty, "LibraryProgressLabelStyle");
            progressButtonCloud.SetBinding(Label.TextProperty, new Binding("DownloadProgress", converter: (IValueConverter)FindStaticResource("downloadProgressStatusConverter")));

            // The trigger watches the label's own Text, not the item. Text that is not blank
            // forces IsVisible true. When the text goes blank, visibility falls back to whatever
            // the style sets.
            DataTrigger progressTextTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("Text", converter: (IValueConverter)FindStaticResource("notNullOrWhiteSpaceStringToBoolConverter"), source: progressButtonCloud),
                Value = true
            };
            progressTextTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            progressButtonCloud.Triggers.Add(progressTextTrigger);
            detailsGrid.Children.Add(progressButtonCloud);

            infoGrid.Children.Add(detailsGrid);
            mainGrid.Children.Add(infoGrid);

            StackLayout folderArrowLayout = new StackLayout();
            folderArrowLayout.SetDynamicResource(VisualElement.StyleProperty, "FolderArrowStackLayout");
            CachedImage folderArrowImage = new CachedImage();
            folderArrowImage.SetDynamicResource(VisualElement.StyleProperty, "FolderArrowCachedImage");
            folderArrowLayout.Children.Add(folderArrowImage);
            mainGrid.Children.Add(folderArrowLayout);

            // The box view starts visible and is hidden only while the item is Downloading.
            BoxView mediaItemsBoxView = new BoxView { IsVisible = true };
            mediaItemsBoxView.SetDynamicResource(VisualElement.StyleProperty, "LibraryMediaItemsBoxView");
            DataTrigger boxViewDownloadingTrigger = new DataTrigger(typeof(BoxView))
            {
                Binding = new Binding("DownloadStatus"),
                Value = DownloadStatus.Downloading
            };
            boxViewDownloadingTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
            mediaItemsBoxView.Triggers.Add(boxViewDownloadingTrigger);
            mainGrid.Children.Add(mediaItemsBoxView);

            StackLayout checkboxLayout = new StackLayout { VerticalOptions = LayoutOptions.Center };
            Grid.SetColumn(checkboxLayout, 3);
            // The checkbox column is shown only while the view's Library.Edit is true.
            checkboxLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.Library.Edit", source: this));

            CheckboxButton checkboxButton = new CheckboxButton();
            // TwoWay writes a tap straight back to the item's Checked, so the selection lives on
            // the items.
            checkboxButton.SetBinding(CheckboxButton.IsCheckedProperty, new Binding("Checked", BindingMode.TwoWay));
            checkboxButton.SetDynamicResource(VisualElement.StyleProperty, "LibraryCheckboxButton");
            // The checkbox height follows cloudItemsView.RowHeight, keeping it as tall as a row.
            checkboxButton.SetBinding(VisualElement.HeightRequestProperty, new Binding("RowHeight", source: cloudItemsView));
            checkboxLayout.Children.Add(checkboxButton);
            mainGrid.Children.Add(checkboxLayout);

            // The bar starts hidden, one unit high and pinned to the bottom of the row, and its
            // trigger shows it only while Downloading.
            CustomProgressBar downloadProgressBar = new CustomProgressBar
            {
                VerticalOptions = LayoutOptions.End,
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                IsVisible = false
            };
            Grid.SetColumnSpan(downloadProgressBar, 4);
            // ProgressBar.Progress is read on a 0 to 1 scale.
            downloadProgressBar.SetBinding(ProgressBar.ProgressProperty, new Binding("DownloadProgress.Percent"));
            DataTrigger progressBarDownloadingTrigger = new DataTrigger(typeof(CustomProgressBar))
            {
                Binding = new Binding("DownloadStatus"),
                Value = DownloadStatus.Downloading
            };
            progressBarDownloadingTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            downloadProgressBar.Triggers.Add(progressBarDownloadingTrigger);
            mainGrid.Children.Add(downloadProgressBar);

            // Each cell gets its own name scope, so registering the same three names in every cell
            // does not collide. A second RegisterName of one name within a single scope would
            // throw.
            INameScope nameScope = new NameScope();
            NameScope.SetNameScope(cell, nameScope);
            nameScope.RegisterName("mainGrid", mainGrid);
            // StyleId mirrors each registered name on the element itself.
            mainGrid.StyleId = "mainGrid";
            nameScope.RegisterName("expiresLabel", expiresLabel);
            expiresLabel.StyleId = "expiresLabel";
            nameScope.RegisterName("progressButtonCloud", progressButtonCloud);
            progressButtonCloud.StyleId = "progressButtonCloud";

            // The main grid becomes the cell's whole content, and its bindings resolve once the
            // list assigns an item as the cell's BindingContext.
            cell.View = mainGrid;
            return cell;
        }

        /// <summary>
        /// Walks from this view up through its Parent chain, and the first VisualElement whose
        /// Resources hold the key wins. Nearer definitions therefore override outer ones. If no
        /// ancestor has the key, application-level resources are tried.
        /// </summary>
        private object FindStaticResource(string key)
        {
            for (Element element = this; element != null; element = element.Parent)
            {
                if (element is VisualElement visualElement && visualElement.Resources != null && visualElement.Resources.TryGetValue(key, out object value))
                {
                    return value;
                }
            }

            object applicationValue = null;
            // If there is no current application, or it has no resources, or the key is absent,
            // applicationValue stays null and null is returned.
            Application.Current?.Resources?.TryGetValue(key, out applicationValue);
            return applicationValue;
        }
    }
}
