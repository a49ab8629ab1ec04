/*
 * Builds the list cell that shows one item of the home library list: a four-column grid with a
 * thumbnail and download badge, title and duration, description and download progress text, a
 * folder arrow, a box, an edit-mode checkbox and a thin progress bar. LoadDataTemplate creates the
 * cell with its own name scope, then resolves the "library" and "homeItemsView" references and the
 * converters by walking parentValues through FindReference and FindStaticResource. Because of
 * that, parentValues must be set before the first call. Row controls bind to the item itself, the
 * cell's binding context. Context menu commands, edit-mode visibility, bold search text and the
 * opacity triggers bind through BindingContext.Library on the resolved library object. Small
 * static helpers build the menu items, data triggers and image sources.
 */
using System;
using System.Collections.Generic;
using FFImageLoading.Forms;
using ZendaNex.Model;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ZendaNex
{
    public partial class Library : SlidingContentView
    {
        private sealed partial class HomeItemTemplate
        {
            /// <summary>
            /// The elements above a row, nearest first (the list, then the library view): their
            /// name scopes and resources are what the row's lookups walk.
            /// </summary>
            internal object[] parentValues;

            /// <summary>
            /// Returns a new cell on every call, so rows share nothing except the objects reached
            /// through parentValues. Everything is built into local variables and attached to the
            /// cell at the end.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var cell = new CustomViewCell();
                var mainGrid = new BaseGrid();
                var progressLabel = new Label();

                // Each cell gets a fresh name scope, so registering the same two names again for
                // the next row cannot collide. StyleId is filled with the registered name only
                // when nothing set it before.
                INameScope cellScope = new NameScope();
                NameScope.SetNameScope(cell, cellScope);
                cellScope.RegisterName("mainGrid", mainGrid);
                if (mainGrid.StyleId == null)
                    mainGrid.StyleId = "mainGrid";
                cellScope.RegisterName("progressButtonHome", progressLabel);
                if (progressLabel.StyleId == null)
                    progressLabel.StyleId = "progressButtonHome";

                cell.SetValue(CustomViewCell.CellSelectionStyleProperty, TableViewCellSelectionStyle.Default);

                // Only mainGrid and progressButtonHome live in the cell scope, so this lookup
                // always falls through to parentValues. If no parent knows the name, the result is
                // null, and the bindings below get a null source.
                var library = FindReference("library", cellScope);

                // The four context actions are added in the order play, download, cancel download,
                // delete, and only delete is marked destructive. Each command is looked up on the
                // library's binding context, and each receives the row item as its parameter.
                cell.ContextActions.Add(CreateMenuItem(StringResources.PlayAction, "BindingContext.Library.Play", library, false));
                cell.ContextActions.Add(CreateMenuItem(StringResources.DownloadAction, "BindingContext.Library.Download", library, false));
                cell.ContextActions.Add(CreateMenuItem(StringResources.CancelDownloadAction, "BindingContext.Library.CancelDownload", library, false));
                cell.ContextActions.Add(CreateMenuItem(StringResources.DeleteAction, "BindingContext.Library.Delete", library, true));

                mainGrid.SetValue(VisualElement.OpacityProperty, 1d);
                mainGrid.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
                mainGrid.SetValue(Grid.ColumnSpacingProperty, 0d);
                // Four columns are defined: column 0 holds the thumbnail, column 1 the star-sized
                // text block that takes the remaining width, and column 3 the checkbox. No child
                // in this method is assigned to column 2.
                mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                // Both idiom values are the same, 16 on the right only, so the padding depends on
                // the platform and not on the device idiom.
                var uwpPadding = new OnIdiom<Thickness>
                {
                    Default = new Thickness(0, 0, 16, 0),
                    Phone = new Thickness(0, 0, 16, 0)
                };
                var gridPadding = new OnPlatform<Thickness>();
                // Only a UWP entry is added, so on other platforms the conversion falls back to
                // the OnPlatform default, which is never set here.
                gridPadding.Platforms.Add(new On { Platform = new List<string> { "UWP" }, Value = uwpPadding });
                mainGrid.SetValue(Xamarin.Forms.Layout.PaddingProperty, (Thickness)gridPadding);

                // The two triggers set the same property. The whole row turns fully transparent
                // while the library is refreshing or loading a search, and returns to the opacity
                // of 1 set above once neither matches.
                mainGrid.Triggers.Add(CreateDataTrigger(typeof(BaseGrid),
                    new Binding("BindingContext.Library.IsRefreshing", source: library),
                    "True", VisualElement.OpacityProperty, 0d));
                mainGrid.Triggers.Add(CreateDataTrigger(typeof(BaseGrid),
                    new Binding("BindingContext.Library.IsSearchLoading", source: library),
                    "True", VisualElement.OpacityProperty, 0d));

                // Thumbnail with download state icon
                var thumbnailLayout = new AbsoluteLayout();
                thumbnailLayout.SetValue(Grid.ColumnProperty, 0);
                thumbnailLayout.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
                thumbnailLayout.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
                // Phones get half the inset of other idioms: 4 and 2 instead of 8 and 4.
                thumbnailLayout.SetValue(Xamarin.Forms.Layout.PaddingProperty, (Thickness)new OnIdiom<Thickness>
                {
                    Default = new Thickness(8, 4, 8, 4),
                    Phone = new Thickness(4, 2, 4, 2)
                });

                var thumbnail = new CachedImage();
                // Bitmap optimisation, placeholder transforms and fade-in are turned off, and a
                // failed load is retried twice.
                thumbnail.SetValue(CachedImage.BitmapOptimizationsProperty, new bool?(false));
                thumbnail.SetValue(CachedImage.TransformPlaceholdersProperty, new bool?(false));
                thumbnail.SetValue(CachedImage.FadeAnimationEnabledProperty, new bool?(false));
                thumbnail.SetValue(CachedImage.RetryCountProperty, 2);
                thumbnail.SetValue(CachedImage.AspectProperty, Aspect.AspectFill);
                // The image source is produced from ThumbnailUrl by a converter looked up in the
                // parents' or the application's resources, with "192" passed as its parameter. If
                // the key is not found, the binding runs without a converter.
                thumbnail.SetBinding(CachedImage.SourceProperty, new Binding("ThumbnailUrl",
                    converter: (IValueConverter)FindStaticResource("urlToExtendPillarboxThumbnailUrlConverter"),
                    converterParameter: "192"));
                // The same default image is used while loading and after a load fails, so a
                // missing thumbnail looks like one that is still loading.
                thumbnail.SetValue(CachedImage.ErrorPlaceholderProperty, ConvertImageSource("defaultThumb.png"));
                thumbnail.SetValue(CachedImage.LoadingPlaceholderProperty, ConvertImageSource("defaultThumb.png"));
                thumbnail.SetDynamicResource(VisualElement.StyleProperty, "ItemImage");
                // Proportional bounds of 0,0,1,1 with all flags stretch the thumbnail over the
                // whole absolute layout, underneath the badge added after it.
                thumbnail.SetValue(AbsoluteLayout.LayoutBoundsProperty, new Rectangle(0, 0, 1, 1));
                thumbnail.SetValue(AbsoluteLayout.LayoutFlagsProperty, AbsoluteLayoutFlags.All);
                thumbnailLayout.Children.Add(thumbnail);

                var downloadIcon = new CachedImage();
                downloadIcon.SetValue(CachedImage.AspectProperty, Aspect.AspectFit);
                downloadIcon.SetValue(CachedImage.BitmapOptimizationsProperty, new bool?(false));
                downloadIcon.SetValue(CachedImage.TransformPlaceholdersProperty, new bool?(false));
                downloadIcon.SetValue(CachedImage.FadeAnimationEnabledProperty, new bool?(false));
                // Position 1,1 with position-proportional flags pins the badge to the bottom-right
                // corner. The -1 width and height mean automatic size, which is then capped by the
                // width and height requests below.
                downloadIcon.SetValue(AbsoluteLayout.LayoutBoundsProperty, new Rectangle(1, 1, -1, -1));
                downloadIcon.SetValue(AbsoluteLayout.LayoutFlagsProperty, AbsoluteLayoutFlags.PositionProportional);
                downloadIcon.SetValue(CachedImage.SourceProperty, ConvertImageSource("libraryDownload.png"));
                // The badge starts as the download icon. While the status is Downloading it swaps
                // to the downloading icon, and at Completed it is hidden. Any other status keeps
                // the default icon.
                downloadIcon.Triggers.Add(CreateDataTrigger(typeof(CachedImage),
                    new Binding("DownloadStatus"), DownloadStatus.Downloading,
                    CachedImage.SourceProperty, ConvertImageSource("libraryDownloading.png")));
                downloadIcon.Triggers.Add(CreateDataTrigger(typeof(CachedImage),
                    new Binding("DownloadStatus"), DownloadStatus.Completed,
                    VisualElement.IsVisibleProperty, false));
                // The badge is 40 units square, or 22 on phones.
                downloadIcon.SetValue(VisualElement.WidthRequestProperty, (double)new OnIdiom<double> { Default = 40, Phone = 22 });
                downloadIcon.SetValue(VisualElement.HeightRequestProperty, (double)new OnIdiom<double> { Default = 40, Phone = 22 });
                thumbnailLayout.Children.Add(downloadIcon);
                mainGrid.Children.Add(thumbnailLayout);

                // Texts
                var textGrid = new Grid();
                // The text block sits in the main grid's star column. It has two auto rows: the
                // title grid in row 0, which is the default row, and the description grid in row
                // 1.
                textGrid.SetValue(Grid.ColumnProperty, 1);
                textGrid.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                textGrid.SetValue(Grid.RowSpacingProperty, 2d);
                textGrid.SetValue(Grid.ColumnSpacingProperty, 0d);
                textGrid.SetValue(Xamarin.Forms.Layout.PaddingProperty, (Thickness)new OnIdiom<Thickness>
                {
                    Default = new Thickness(12, 0, 0, 0),
                    Phone = new Thickness(6, 0, 0, 0)
                });
                textGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                textGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                textGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                textGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var titleGrid = new Grid();
                titleGrid.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                titleGrid.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
                titleGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                titleGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var titleLabel = new CustomLabel();
                titleLabel.SetBinding(Label.TextProperty, new Binding("FullTitle"));
                titleLabel.SetDynamicResource(VisualElement.StyleProperty, "LibraryFullTitleLabel");
                // While the library reports that it came from a home search, BoldText receives a
                // binding rather than a fixed value. That binding reads the search phrase once,
                // when it is applied, and does not track later changes to the phrase.
                titleLabel.Triggers.Add(CreateDataTrigger(typeof(CustomLabel),
                    new Binding("BindingContext.Library.IsFromHomeSearch", source: library),
                    "True", CustomLabel.BoldTextProperty,
                    new Binding("BindingContext.Library.SearchHomePhrase", BindingMode.OneTime, source: library)));
                titleGrid.Children.Add(titleLabel);

                var durationLabel = new Label();
                durationLabel.SetBinding(Label.TextProperty, new Binding("Duration",
                    converter: (IValueConverter)FindStaticResource("durationConverter")));
                durationLabel.SetDynamicResource(VisualElement.StyleProperty, "LibraryDurationLabel");
                titleGrid.Children.Add(durationLabel);
                textGrid.Children.Add(titleGrid);

                var descriptionGrid = new Grid();
                descriptionGrid.SetValue(Grid.ColumnSpacingProperty, 0d);
                descriptionGrid.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                descriptionGrid.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
                descriptionGrid.SetValue(Grid.RowProperty, 1);
                descriptionGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                descriptionGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var descriptionLabel = new Label();
                descriptionLabel.SetBinding(Label.TextProperty, new Binding("Description"));
                descriptionLabel.SetDynamicResource(VisualElement.StyleProperty, "LibraryDescriptionLabel");
                descriptionGrid.Children.Add(descriptionLabel);

                progressLabel.SetDynamicResource(VisualElement.StyleProperty, "LibraryProgressLabelStyle");
                // The progress label's text is produced from the item's DownloadProgress by a
                // converter. The label is registered in the cell scope, so it can be found by name
                // within the row.
                progressLabel.SetBinding(Label.TextProperty, new Binding("DownloadProgress",
                    converter: (IValueConverter)FindStaticResource("downloadProgressStatusConverter")));
                // The trigger binds to the label's own converted Text. It forces the label visible
                // only while that text yields "True" through the not-blank converter. Otherwise
                // the visibility from the label's style applies.
                progressLabel.Triggers.Add(CreateDataTrigger(typeof(Label),
                    new Binding("Text",
                        converter: (IValueConverter)FindStaticResource("notNullOrWhiteSpaceStringToBoolConverter"),
                        source: progressLabel),
                    "True", VisualElement.IsVisibleProperty, true));
                descriptionGrid.Children.Add(progressLabel);
                textGrid.Children.Add(descriptionGrid);
                mainGrid.Children.Add(textGrid);

                // Folder arrow
                var folderArrowLayout = new StackLayout();
                folderArrowLayout.SetDynamicResource(VisualElement.StyleProperty, "FolderArrowStackLayout");
                var folderArrow = new CachedImage();
                folderArrow.SetDynamicResource(VisualElement.StyleProperty, "FolderArrowCachedImage");
                folderArrowLayout.Children.Add(folderArrow);
                mainGrid.Children.Add(folderArrowLayout);

                var mediaItemsBox = new BoxView();
                // The box is visible by default and is hidden only while the item is downloading.
                mediaItemsBox.SetValue(VisualElement.IsVisibleProperty, true);
                mediaItemsBox.SetDynamicResource(VisualElement.StyleProperty, "LibraryMediaItemsBoxView");
                mediaItemsBox.Triggers.Add(CreateDataTrigger(typeof(BoxView),
                    new Binding("DownloadStatus"), DownloadStatus.Downloading,
                    VisualElement.IsVisibleProperty, false));
                mainGrid.Children.Add(mediaItemsBox);

                // Edit mode checkbox
                var checkboxLayout = new StackLayout();
                // The checkbox column is shown only while the library's Edit flag is true.
                checkboxLayout.SetValue(Grid.ColumnProperty, 3);
                checkboxLayout.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                checkboxLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.Library.Edit", source: library));

                var checkbox = new CheckboxButton();
                // Checked is bound two-way, so ticking the box writes back to the item. The
                // command HomeItemChecked then receives the item itself as its parameter.
                checkbox.SetBinding(CheckboxButton.IsCheckedProperty, new Binding("Checked", BindingMode.TwoWay));
                checkbox.SetDynamicResource(VisualElement.StyleProperty, "LibraryCheckboxButton");
                // The checkbox height follows the row height of the list found under
                // "homeItemsView", resolved from parentValues because the cell scope does not hold
                // that name.
                checkbox.SetBinding(VisualElement.HeightRequestProperty, new Binding("RowHeight", source: FindReference("homeItemsView", cellScope)));
                checkbox.SetBinding(Button.CommandProperty, new Binding("BindingContext.Library.HomeItemChecked", source: library));
                checkbox.SetBinding(Button.CommandParameterProperty, new Binding("."));
                checkboxLayout.Children.Add(checkbox);
                mainGrid.Children.Add(checkboxLayout);

                // Download progress
                var progressBar = new CustomProgressBar();
                progressBar.SetValue(View.VerticalOptionsProperty, LayoutOptions.End);
                progressBar.SetValue(VisualElement.HeightRequestProperty, 1d);
                progressBar.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
                progressBar.SetValue(Grid.ColumnSpanProperty, 4);
                progressBar.SetValue(VisualElement.IsVisibleProperty, false);
                progressBar.SetBinding(ProgressBar.ProgressProperty, new Binding("DownloadProgress.Percent"));
                progressBar.Triggers.Add(CreateDataTrigger(typeof(CustomProgressBar),
                    new Binding("DownloadStatus"), DownloadStatus.Downloading,
                    VisualElement.IsVisibleProperty, true));
                mainGrid.Children.Add(progressBar);

                // The view tree is complete at this point, and handing it to the cell is the last
                // step before returning.
                cell.View = mainGrid;
                return cell;
            }

            /// <summary>
            /// Builds one context action: a fixed text, an optional destructive flag, and a command
            /// bound by path on the library object. The parameter is bound with "." so it resolves
            /// to the row item in the cell's binding context.
            /// </summary>
            private static MenuItem CreateMenuItem(string text, string commandPath, object library, bool isDestructive)
            {
                var item = new MenuItem();
                item.SetValue(MenuItem.TextProperty, text);
                if (isDestructive)
                    item.SetValue(MenuItem.IsDestructiveProperty, true);
                item.SetBinding(MenuItem.CommandProperty, new Binding(commandPath, source: library));
                item.SetBinding(MenuItem.CommandParameterProperty, new Binding("."));
                return item;
            }

            /// <summary>
            /// Each trigger carries exactly one setter. When setterValue is a binding, as for the
            /// bold search text, the setter applies that binding instead of a fixed value. The
            /// trigger's Value is compared with the bound result, for example the DownloadStatus
            /// enum or the string "True".
            /// </summary>
            private static DataTrigger CreateDataTrigger(Type targetType, BindingBase binding, object value, BindableProperty property, object setterValue)
            {
                var trigger = new DataTrigger(targetType)
                {
                    Binding = binding,
                    Value = value
                };
                trigger.Setters.Add(new Setter { Property = property, Value = setterValue });
                return trigger;
            }

            /// <summary>
            /// Turns a file name into an image source through FFImageLoading's converter, creating
            /// a new converter and a new source on each call.
            /// </summary>
            private static object ConvertImageSource(string file)
            {
                return new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString(file);
            }

            /// <summary>
            /// Tries the cell's own scope first, then each parent in parentValues order, nearest
            /// first, so the first scope that knows the name wins. Parents that are not bindable or
            /// have no name scope are skipped. The method returns null when nothing matches, and it
            /// throws if parentValues is null and the local lookup misses.
            /// </summary>
            private object FindReference(string name, INameScope localScope)
            {
                var value = localScope.FindByName(name);
                if (value != null)
                    return value;

                foreach (var parent in parentValues)
                {
                    if (!(parent is BindableObject bindable))
                        continue;
                    var scope = NameScope.GetNameScope(bindable);
                    value = scope?.FindByName(name);
                    if (value != null)
                        return value;
                }
                return null;
            }

            /// <summary>
            /// Looks only in the Resources of parents that are visual elements, nearest first, and
            /// then in the current application's resources. It returns null when the key is absent
            /// everywhere. Callers cast the result, so a value of the wrong type throws at the call
            /// site, while a null passes through as a missing converter.
            /// </summary>
            private object FindStaticResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                        return value;
                }

                var appResources = Application.Current?.Resources;
                if (appResources != null && appResources.TryGetValue(key, out var appValue))
                    return appValue;
                return null;
            }
        }
    }
}
