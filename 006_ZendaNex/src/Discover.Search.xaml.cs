/*
 * Builds the suggestion rows of the Discover page's search and turns a tapped suggestion into a
 * search. Each row is built in code as a one-line label inside a grid that follows the list's row
 * height. The label shows the suggestion string with the current search phrase in bold. Row taps
 * and search-frame clicks share one handler, which acts only on a string row item and passes it to
 * the search frame's command.
 */
using System;
using ZendaNex.ViewModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex {
	public partial class Discover : SlidingContentView {        

        /// <summary>
        /// The search's part of the constructor (Discover.xaml.cs calls it after
        /// InitializeComponent): the suggestion rows and the taps that search.
        /// </summary>
        private void initializeSearch ()
        {
            // The factory is called for each cell the list builds, so every row gets its own grid
            // and label rather than sharing one instance.
            suggestionsListView.ItemTemplate = new DataTemplate( CreateSuggestionCell );

            // listener
            searchLayout.OnClicked += handlerIndexChanged_ProgramListItemTapped;
            suggestionsListView.ItemTapped += handlerIndexChanged_ProgramListItemTapped;
        }

        /// <summary>
        /// A tapped suggestion is searched for, through the search frame's command as if typed;
        /// after the search button (its command has searched already) nothing more is needed. The
        /// tapped row is not left selected.
        /// </summary>
        private void handlerIndexChanged_ProgramListItemTapped ( object sender, EventArgs e )
        {
            // Clicks from searchLayout do not carry ItemTappedEventArgs, so they end here without
            // doing anything.
            if ( e is ItemTappedEventArgs tapped && tapped.Item is string suggestion )
            {
                suggestionsListView.SelectedItem = null;
                var command = searchLayout.Command;
                if ( command != null && command.CanExecute( suggestion ) )
                {
                    command.Execute( suggestion );
                }
            }
        }

        private object CreateSuggestionCell ()
        {
            var cell = new CustomViewCell ();
            cell.SetValue( CustomViewCell.CellSelectionStyleProperty, TableViewCellSelectionStyle.Default );

            var grid = new Grid {
                Padding = new Thickness( 0 ),
                Margin = new Thickness( 0 ),
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // Binding to the list's RowHeight keeps the grid's height equal to the row height
            // whenever that value changes.
            grid.SetBinding( VisualElement.HeightRequestProperty, new Binding( "RowHeight", source: suggestionsListView ) );

            var label = new CustomLabel ();
            // The cell's binding context is the bare suggestion string, so the path "." shows it
            // as it is.
            label.SetBinding( Label.TextProperty, new Binding( "." ) );
            // This path is resolved against the page's BindingContext rather than the cell's,
            // because a string has no MediaContent property.
            label.SetBinding( CustomLabel.BoldTextProperty, new Binding( "BindingContext.MediaContent.SearchSuggestions.Phrase", source: this ) );
            label.VerticalOptions = LayoutOptions.Center;
            label.VerticalTextAlignment = TextAlignment.Center;
            label.HorizontalOptions = LayoutOptions.FillAndExpand;
            label.SetValue( CustomLabel.LinesCountProperty, 1 );
            label.TextColor = Color.Black;
            label.SetValue( CustomLabel.BoldTextColorProperty, Color.Black );
            label.SetValue( CustomLabel.BoldTextToLowerProperty, true );
            label.SetValue( CustomLabel.AllBoldTextMatchesProperty, true );
            label.SetDynamicResource( VisualElement.StyleProperty, "CompactFontLabel" );
            // On phones the side padding is 6 instead of 10.
            label.Padding = (Thickness)new OnIdiom<Thickness> {
                Default = new Thickness( 10, 0, 10, 0 ),
                Phone = new Thickness( 6, 0, 6, 0 )
            };

            grid.Children.Add( label );
            cell.View = grid;
            return cell;
        }
    }
}
