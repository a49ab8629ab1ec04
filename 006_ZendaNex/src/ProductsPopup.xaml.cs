/*
 * Makes every product row in the popup as wide as the widest one, at least 260 units, and gives
 * the description the same width. This happens on the first list size change where some row
 * already has a measured width. The popup closes either plainly or through Continue, which also
 * sets Result to true.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductsPopup
    {
        public ProductsPopup()
        {
            InitializeComponent();
            productsList.SizeChanged += productsListSizeChanged;
        }

        void productsListSizeChanged(object sender, EventArgs e)
        {
            IList<View> views = productsList?.Children;
            if (views != null)
            {
                // The value -1 means no row has been measured yet; if it stays at or below zero,
                // nothing changes and the handler stays attached for a later size change.
                double width = -1;
                List<Grid> grids = new List<Grid>();
                for (int i = 0; i < views.Count; ++i)
                {
                    Grid g = views[i]?.FindByName<Grid>("itemGrid");
                    if (g != null)
                    {
                        grids.Add(g);
                        if (g.Width > width)
                        {
                            width = g.Width;
                        }
                    }
                }
                if (width > 0)
                {
                    // For example, a widest row of 200 becomes 260, while 300 stays 300.
                    if (width < 260)
                    {
                        width = 260;
                    }
                    Logger.Log("INFO: ProductsPopup.productsListSizeChanged: Setting of itemGrid's width to " + width.ToString());
                    description.WidthRequest = width;
                    for (int i = 0; i < grids.Count; ++i)
                    {
                        grids[i].WidthRequest = width;
                    }
                    // Unsubscribing here stops the new width requests from triggering this resize
                    // pass again.
                    productsList.SizeChanged -= productsListSizeChanged;
                }
            }
        }

        void Button_Clicked(object sender, EventArgs e)
        {
            Close();
        }

        void Continue_Clicked(object sender, EventArgs e)
        {
            // Only Continue sets Result, so Button_Clicked leaves it unchanged.
            Result = true;
            Close();
        }

        public override void Close()
        {
            // This also covers closing before any resize happened; removing a handler that is
            // already gone does nothing.
            productsList.SizeChanged -= productsListSizeChanged;
            base.Close();
        }
    }
}
