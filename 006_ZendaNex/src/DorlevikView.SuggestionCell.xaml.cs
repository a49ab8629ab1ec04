/*
 * Loads the view's XAML, stores its named elements in fields, and builds the list cells that show
 * search suggestions. Each cell is a grid holding one label. The grid's height follows the
 * suggestion list's RowHeight, and the label's bold text follows the search frame's current
 * phrase. Because those bindings use suggestionsListView and searchFrame as sources,
 * __InitComponentRuntime must set those fields before any cell is created.
 */
namespace ZendaNex
{
    using Xamarin.Forms;

    public partial class DorlevikView : ContentView
    {
        private void __InitComponentRuntime ()
        {
            // Loading the XAML first creates the named elements, so the FindByName lookups below
            // can find them.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml (this, typeof(global::ZendaNex.DorlevikView));
            dorlevikView = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::ZendaNex.DorlevikView> (this, "dorlevikView");
            backButton = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::ZendaNex.ImageButton> (this, "backButton");
            searchFrame = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::ZendaNex.SearchFrame> (this, "searchFrame");
            rootView = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::ZendaNex.DorlevikRootView> (this, "rootView");
            suggestionsListView = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::ZendaNex.CustomListView> (this, "suggestionsListView");
        }

        private ViewCell CreateSuggestionCell()
        {
            var cell = new CustomViewCell();
            cell.SetValue(CustomViewCell.CellSelectionStyleProperty, TableViewCellSelectionStyle.Default);

            var grid = new Grid
            {
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // Binding the height to the list's RowHeight makes each grid fill its row, even when
            // RowHeight changes later.
            grid.SetBinding(VisualElement.HeightRequestProperty, new Binding("RowHeight", source: suggestionsListView));

            var label = new CustomLabel();
            // The "." path binds the label text to the whole suggestion item, not to one of its
            // properties.
            label.SetBinding(Label.TextProperty, new Binding("."));
            // The typed search phrase becomes the label's bold text, so it is highlighted inside
            // each suggestion.
            label.SetBinding(CustomLabel.BoldTextProperty, new Binding("BindingContext.SearchSuggestions.Phrase", source: searchFrame));
            label.VerticalOptions = LayoutOptions.Center;
            label.VerticalTextAlignment = TextAlignment.Center;
            label.HorizontalOptions = LayoutOptions.FillAndExpand;
            label.SetValue(CustomLabel.LinesCountProperty, 1);
            label.TextColor = Color.Black;
            label.SetValue(CustomLabel.BoldTextColorProperty, Color.Black);
            label.SetValue(CustomLabel.BoldTextToLowerProperty, true);
            label.SetValue(CustomLabel.AllBoldTextMatchesProperty, true);
            label.SetDynamicResource(VisualElement.StyleProperty, "CompactFontLabel");
            // Phones get 6 units of padding on each side, and other idioms get 10.
            label.Padding = Device.Idiom == TargetIdiom.Phone
                ? new Thickness(6, 0, 6, 0)
                : new Thickness(10, 0, 10, 0);

            grid.Children.Add(label);
            cell.View = grid;
            return cell;
        }
    }
}
