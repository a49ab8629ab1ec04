using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ZendaNex
{
    public partial class DorlevikBrowseView : ContentView
    {
        private DorlevikBrowseView dorlevikBrowseView;
        private WrapPanel breadcrumbsPanel;
        private Grid recordFolderButton;
        private CustomScrollView breadcrumbsScrollView;
        private CustomCollectionView contentCollectionView;
        private Grid loadingContentAnimationGrid;

        /// <summary>
        /// One row of the folder's items: thumbnail, name, duration and description; a tap selects
        /// the row's item through the view's SelectItem command.
        /// </summary>
        private object CreateContentItemView()
        {
            var rowGrid = new Grid
            {
                ColumnSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectItem", source: this));
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            rowGrid.GestureRecognizers.Add(tap);

            var thumbnail = new CachedImage
            {
                BackgroundColor = Color.Black,
                Aspect = Aspect.AspectFit,
                LoadingPlaceholder = "defaultChannelTileLandscape.jpg",
                RetryCount = 0
            };
            thumbnail.SetBinding(CachedImage.SourceProperty, "SmallThumbnailUrl");
            thumbnail.SetBinding(CachedImage.ErrorPlaceholderProperty, "ChannelThumbnailUrl");
            thumbnail.SetDynamicResource(VisualElement.WidthRequestProperty, "contentItemThumbWidthRequest");
            thumbnail.SetDynamicResource(VisualElement.HeightRequestProperty, "contentItemThumbHeightRequest");
            rowGrid.Children.Add(thumbnail);

            var textStack = new StackLayout { Spacing = 0, VerticalOptions = LayoutOptions.Center, Padding = new Thickness(10, 0, 0, 0) };
            Grid.SetColumn(textStack, 1);
            var nameLabel = new Label { TextColor = Color.White, LineBreakMode = LineBreakMode.TailTruncation };
            nameLabel.SetBinding(Label.TextProperty, "Name");
            textStack.Children.Add(nameLabel);
            var durationLabel = new Label { TextColor = Color.FromHex("#8C8C8C") };
            durationLabel.SetBinding(Label.TextProperty, new Binding("Duration", converter: (IValueConverter)Resources["durationConverter"]));
            textStack.Children.Add(durationLabel);
            var descriptionLabel = new Label { TextColor = Color.FromHex("#8C8C8C"), LineBreakMode = LineBreakMode.TailTruncation };
            descriptionLabel.SetBinding(Label.TextProperty, "Description");
            textStack.Children.Add(descriptionLabel);
            rowGrid.Children.Add(textStack);

            return rowGrid;
        }

        /// <summary>
        /// A breadcrumb that leads back to its level; its template finds this view and the panel
        /// by name, so they are named here as XAML would.
        /// </summary>
        private object CreateBreadcrumbsItemView()
        {
            if (NameScope.GetNameScope(this) == null)
            {
                var nameScope = new NameScope();
                ((INameScope)nameScope).RegisterName("dorlevikBrowseView", this);
                ((INameScope)nameScope).RegisterName("breadcrumbsPanel", breadcrumbsPanel);
                NameScope.SetNameScope(this, nameScope);
            }
            return new BreadcrumbTemplateLoader { parentValues = new object[] { this } }.LoadDataTemplate();
        }

        /// <summary>
        /// The breadcrumb of the level shown now.
        /// </summary>
        private object CreateBreadcrumbsSelectedItemView()
        {
            return CreateBreadcrumbItemTemplate().CreateContent();
        }

        private sealed partial class BreadcrumbTemplateLoader
        {
            /// <summary>
            /// The elements the template is built inside, nearest first.
            /// </summary>
            internal object[] parentValues;
        }
    }
}
