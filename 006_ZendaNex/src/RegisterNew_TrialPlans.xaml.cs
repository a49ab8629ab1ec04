/*
 * Gives every item grid in productsList the same width once layout has sized them. On the first
 * SizeChanged where some "itemGrid" has a positive width, each grid found gets the widest width,
 * with a floor of 260, and the handler then removes itself.
 */
namespace ZendaNex {
    using System;
    using System.Collections.Generic;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    
    [Xamarin.Forms.Xaml.XamlCompilationAttribute(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class RegisterNew_TrialPlans : ZendaNex.CustomNavigationPage {
        
        public RegisterNew_TrialPlans() {
            this.InitializeComponent();
            // The handler stays attached only until one pass applies a width, so later resizes
            // leave the widths as set.
            this.productsList.SizeChanged += productsList_SizeChanged;
        }
        
        void productsList_SizeChanged(object sender, System.EventArgs e)
        {
            var children = productsList?.Children;
            if ( children != null )
            {
                double maxWidth = -1;
                var itemNameList = new List<Grid>();
                for ( int v = 0 ; v < children.Count ; v++ )
                {
                    var itemGrid = children [v]?.FindByName<Grid>( "itemGrid" );
                    if ( itemGrid != null )
                    {
                        itemNameList.Add( itemGrid );
                        if ( itemGrid.Width > maxWidth )
                            maxWidth = itemGrid.Width;
                    }
                }
                // maxWidth is still -1 when no grid is found, or 0 or less before layout, so
                // nothing is set and the handler waits for the next size change.
                if ( maxWidth > 0 )
                {
                    // For example, a widest width of 200 becomes 260, while 300 stays 300.
                    if ( maxWidth < 260 )
                        maxWidth = 260;
                    Logger.Log( "INFO: RegisterNew_TrialPlans.productsList_SizeChanged: Setting of itemGrid's width to " + maxWidth.ToString() );
                    for ( int y = 0 ; y < itemNameList.Count ; y++ )
                    {
                        itemNameList [y].WidthRequest = maxWidth;
                    }
                    productsList.SizeChanged -= productsList_SizeChanged;
                }
            }
        }
    }
}
