/*
 * Builds the row template for the real-time search list. Each row is a custom cell holding a
 * one-line label that shows an item's FullTitle and bolds text matching the library's
 * SearchPhrase. Row height follows the list's RowHeight.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZendaNex.Model;

namespace ZendaNex
{
    public partial class Library : SlidingContentView
    {
        private DataTemplate CreateRealTimeSearchItemTemplate()
        {
            // The factory runs for each row the list creates, so every row gets its own cell, grid
            // and label.
            return new DataTemplate(() =>
            {
                var cell = new CustomViewCell();
                cell.SetValue(CustomViewCell.CellSelectionStyleProperty, TableViewCellSelectionStyle.Default);

                var grid = new Grid
                {
                    Padding = new Thickness(0),
                    Margin = new Thickness(0),
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // Binding to the list's RowHeight keeps each grid sized to its row if that height
                // changes.
                grid.SetBinding(VisualElement.HeightRequestProperty, new Binding("RowHeight", source: realTimeSearchListView));

                var label = new CustomLabel();
                label.SetBinding(Label.TextProperty, "FullTitle");
                // This binds through the library view's BindingContext, so a change to
                // SearchPhrase updates the bolding in all rows.
                label.SetBinding(CustomLabel.BoldTextProperty, new Binding("BindingContext.Library.SearchPhrase", source: library));
                label.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                label.SetValue(Label.VerticalTextAlignmentProperty, TextAlignment.Center);
                label.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
                label.SetValue(CustomLabel.LinesCountProperty, 1);
                label.SetValue(Label.TextColorProperty, Color.Black);
                label.SetValue(CustomLabel.BoldTextColorProperty, Color.Black);
                label.SetValue(CustomLabel.BoldTextToLowerProperty, true);
                label.SetValue(CustomLabel.AllBoldTextMatchesProperty, true);
                label.SetDynamicResource(VisualElement.StyleProperty, "CompactFontLabel");

                var padding = new OnIdiom<Thickness>
                {
                    Default = new Thickness(10, 0, 10, 0),
                    Phone = new Thickness(6, 0, 6, 0)
                };
                // The cast resolves the OnIdiom value for the current device: 6 units left and
                // right on phones, 10 elsewhere.
                label.SetValue(Label.PaddingProperty, (Thickness)padding);

                grid.Children.Add(label);
                cell.View = grid;
                return cell;
            });
        }
    }
}
