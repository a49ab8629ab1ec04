/*
 * Builds in code the row shown for one item of a category list. The row is a three-column grid: a
 * thumbnail with a channel logo laid over it, then a title, duration and description block, then
 * an arrow. Almost every value binds to whatever BindingContext the row receives. The tap command
 * instead binds through this view's own BindingContext and passes the row's ContentItem. Shared
 * resources come from FindStaticResource, and a few corner sizes depend on the platform through
 * GetPlatformValue.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    public partial class DorlevikCategoryView : ContentView
    {
    	/// <summary>
    	/// Each call returns a new, separate tree, so the method can serve as a template factory
    	/// for many rows.
    	/// </summary>
    	private View CreateItemView()
    	{
    		// Phones get half the spacing of other idioms (margin 2 vs 4, padding 5 vs 10, arrow
    		// padding 9 vs 18) and a logo height of 20 instead of 40.
    		bool isPhone = Device.Idiom == TargetIdiom.Phone;

    		var itemGrid = new Grid();
    		// The image column and the arrow column size to their content, and the Star column in
    		// between takes all remaining width for the text.
    		itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
    		itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
    		itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

    		var tapGesture = new TapGestureRecognizer();
    		// Because this binding's source is the category view, SelectItem resolves from the
    		// view's BindingContext, not the row's; the parameter binding below has no source, so
    		// it takes the row's ContentItem.
    		tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectItem", source: this));
    		tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("ContentItem"));
    		itemGrid.GestureRecognizers.Add(tapGesture);

    		var thumbnail = new CachedImage
    		{
    			BitmapOptimizations = false,
    			LoadingPlaceholder = ImageSource.FromFile("defaultChannelTileLandscape.jpg"),
    			Aspect = Aspect.AspectFill,
    			TransformPlaceholders = false,
    			FadeAnimationEnabled = false,
    			HorizontalOptions = LayoutOptions.FillAndExpand,
    			VerticalOptions = LayoutOptions.FillAndExpand,
    			Margin = isPhone ? new Thickness(2, 0, 0, 0) : new Thickness(4, 0, 0, 0)
    		};
    		// The small thumbnail is loaded first; if it fails, the error placeholder binding
    		// shows the channel thumbnail instead.
    		thumbnail.SetBinding(CachedImage.SourceProperty, new Binding("SmallThumbnailUrl"));
    		thumbnail.SetBinding(CachedImage.ErrorPlaceholderProperty, new Binding("ChannelThumbnailUrl"));
    		thumbnail.SetBinding(CachedImage.RetryCountProperty, new Binding("ImageRetryCount"));
    		// A dynamic resource follows later changes to the "ItemImage" entry, unlike values
    		// read once through FindStaticResource.
    		thumbnail.SetDynamicResource(VisualElement.StyleProperty, "ItemImage");
    		thumbnail.SetBinding(CachedImage.CacheTypeProperty, new Binding("ImageCacheType"));

    		var expiredBehavior = new FFImageLoadingSessionExpiredBehavior();
    		// The behavior is given both the item and its Expired flag, so it sees changes to that
    		// flag while the row is shown.
    		expiredBehavior.SetBinding(FFImageLoadingSessionExpiredBehavior.ContentItemProperty, new Binding("ContentItem"));
    		expiredBehavior.SetBinding(FFImageLoadingSessionExpiredBehavior.ExpiredProperty, new Binding("ContentItem.Expired"));
    		thumbnail.Behaviors.Add(expiredBehavior);
    		// No column is set, so the thumbnail sits in column 0; the logo added after it shares
    		// that cell, draws on top, and aligns bottom-right.
    		itemGrid.Children.Add(thumbnail);

    		var channelLogo = new CachedImage
    		{
    			VerticalOptions = LayoutOptions.End,
    			HorizontalOptions = LayoutOptions.End,
    			Aspect = Aspect.AspectFit,
    			LoadingPlaceholder = ImageSource.FromFile("defaultChannelTileLandscape.jpg"),
    			FadeAnimationEnabled = false,
    			BitmapOptimizations = false,
    			TransformPlaceholders = true,
    			CacheKeyFactory = (ICacheKeyFactory)FindStaticResource("TopLeftRoundedImageFactory"),
    			HeightRequest = isPhone ? 20d : 40d
    		};
    		channelLogo.SetBinding(CachedImage.SourceProperty, new Binding("ChannelUberLogoUrl"));

    		var cornersTransformation = new CustomCornersTransformation();
    		cornersTransformation.SetValue(CustomCornersTransformation.BorderColorProperty, Color.Black);
    		cornersTransformation.SetValue(CustomCornersTransformation.StyleProperty, CornersTransformationStyle.TopLeft);
    		// On Android, for example, the logo gets a 2-unit border and a radius of 15; on any
    		// platform not listed, both fall to 0.
    		cornersTransformation.SetValue(CustomCornersTransformation.BorderWidthProperty, GetPlatformValue(1d, 2d, 6d));
    		cornersTransformation.SetValue(CustomCornersTransformation.RadiusProperty, GetPlatformValue(8d, 15d, 15d));
    		channelLogo.Transformations.Add(cornersTransformation);
    		itemGrid.Children.Add(channelLogo);

    		var textGrid = new Grid
    		{
    			VerticalOptions = LayoutOptions.Center,
    			RowSpacing = 2,
    			Padding = isPhone ? new Thickness(5, 0, 0, 0) : new Thickness(10, 0, 0, 0)
    		};
    		// The text grid has two rows: name (Star) and duration (Auto) share row 0, and the
    		// description spans both columns of row 1.
    		Grid.SetColumn(textGrid, 1);
    		textGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
    		textGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
    		textGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
    		textGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

    		var nameLabel = new Label
    		{
    			TextColor = Color.White,
    			LineBreakMode = LineBreakMode.TailTruncation
    		};
    		nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
    		nameLabel.SetDynamicResource(VisualElement.StyleProperty, "FullTitleMediaLabel");
    		textGrid.Children.Add(nameLabel);

    		var durationLabel = new Label
    		{
    			TextColor = Color.FromRgb(140, 140, 140)
    		};
    		Grid.SetColumn(durationLabel, 1);
    		durationLabel.SetBinding(Label.TextProperty, new Binding("Duration", converter: (IValueConverter)FindStaticResource("durationConverter")));
    		durationLabel.SetDynamicResource(VisualElement.StyleProperty, "DurationMediaLabel");
    		textGrid.Children.Add(durationLabel);

    		var descriptionLabel = new Label
    		{
    			TextColor = Color.FromRgb(140, 140, 140),
    			LineBreakMode = LineBreakMode.TailTruncation
    		};
    		Grid.SetRow(descriptionLabel, 1);
    		Grid.SetColumnSpan(descriptionLabel, 2);
    		descriptionLabel.SetBinding(Label.TextProperty, new Binding("Description"));
    		descriptionLabel.SetDynamicResource(VisualElement.StyleProperty, "DescriptionMediaLabel");

    		// While the converter yields true for Description, the setter hides the label, so the
    		// name row keeps the space to itself.
    		var emptyDescriptionTrigger = new DataTrigger(typeof(Label))
    		{
    			Binding = new Binding("Description", converter: (IValueConverter)FindStaticResource("nullOrWhiteSpaceStringToBoolConverter")),
    			Value = true
    		};
    		emptyDescriptionTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
    		descriptionLabel.Triggers.Add(emptyDescriptionTrigger);
    		textGrid.Children.Add(descriptionLabel);
    		itemGrid.Children.Add(textGrid);

    		var separator = new BoxView();
    		separator.SetDynamicResource(VisualElement.StyleProperty, "MediaItemsBoxView");
    		// With no row or column set, the separator lies in column 0, and its look comes from
    		// the "MediaItemsBoxView" style.
    		itemGrid.Children.Add(separator);

    		var arrowLayout = new StackLayout
    		{
    			VerticalOptions = LayoutOptions.Center,
    			HorizontalOptions = LayoutOptions.End,
    			Padding = isPhone ? new Thickness(9) : new Thickness(18)
    		};
    		Grid.SetColumn(arrowLayout, 2);

    		// The arrow has no binding; its image and size come only from the
    		// "ContentItemFolderArrow" style, read when the row is built.
    		var folderArrow = new CachedImage
    		{
    			Style = (Style)FindStaticResource("ContentItemFolderArrow")
    		};
    		arrowLayout.Children.Add(folderArrow);
    		itemGrid.Children.Add(arrowLayout);

    		return itemGrid;
    	}

    	private static double GetPlatformValue(double iOS, double android, double uwp)
    	{
    		// RuntimePlatform is a string, matched here against the Device platform constants.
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
    	/// Only this view's own dictionary and then the application's are searched, in that order;
    	/// a key found in neither returns null.
    	/// </summary>
    	private object FindStaticResource(string key)
    	{
    		if (Resources != null && Resources.TryGetValue(key, out var value))
    			return value;
    		if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
    			return value;
    		return null;
    	}
    }
}
