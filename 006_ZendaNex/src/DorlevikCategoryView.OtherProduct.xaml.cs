/*
 * Shows a list of category groups in a collection view and scrolls it in response to position
 * changes or a matching link path. Assigning CategoryList fires a static property-changed
 * callback, which fills the collection view with the first group's children, wires the
 * nested-result handler and installs a scroll command. RefreshCategoryList checks the current
 * selection against a link item's path. It then walks CategoryList through SeachFromList, whose
 * predicate shares a counter with the caller.
 */
using System;
using System.ComponentModel;
using System.Linq;
using ZendaNex.Common.Helpers;
using ZendaNex.Common.Resources.Resx;
using ZendaNex.Common.ViewModel.Result;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.Generic;
using ZendaNex.Common.Services.Interface;
using Prism.Ioc;
using Microsoft.Extensions.Logging;
using Xamarin.Essentials;
using ZendaNex.Common.ViewModel.ItemViewModel;

namespace ZendaNex
{
    /// <inheritdoc />
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DorlevikCategoryView : ContentView
    {
        #region -- Public properties --

        /// <summary>
        ///     Bindable property for <see langword="CategoryList" />.
        /// </summary>
        public List<AVSCategoryTypeGroup> CategoryList
        {
            get => (List<AVSCategoryTypeGroup>)base.GetValue(CategoryListProperty);
            set => base.SetValue(CategoryListProperty, value);
        }

        /// <summary>
        ///     Identifies the <see cref="CategoryList" /> bindable property.
        /// </summary>
        public static readonly BindableProperty CategoryListProperty =
            BindableProperty.Create(
                nameof(CategoryList),
                typeof(List<AVSCategoryTypeGroup>),
                typeof(DorlevikCategoryView),
                propertyChanged: UpdateHomeCategoryList);

        /// <summary>
        /// Gets or sets the on nested seach result.
        /// </summary>
        /// <value>The on nested seach result.</value>
        public EventHandler<AVSChangeCategoryTypeEventArgs> OnNestedCategoryResult { get; set; }

        #endregion

        #region -- Private helpers --

        /// <summary>
        /// The value is handed on only when it is a List of AVSCategoryTypeGroup, so a null value
        /// or any other type leaves the view as it was.
        /// </summary>
        private static void UpdateHomeCategoryList(BindableObject bindable, object oldValue, object newValue)
        {
            var youifyCategoryViewAdn = bindable as DorlevikCategoryView;

            if (newValue is List<AVSCategoryTypeGroup>)
            {
                youifyCategoryViewAdn.UpdateCategoryList(newValue as List<AVSCategoryTypeGroup>);
            }
        }

        private void UpdateCategoryList(List<AVSCategoryTypeGroup> categoryList)
        {
            // An empty list, or a call made before the collection view exists, changes nothing and
            // leaves the loading grid as it was.
            if (categoryList.Any() && this.groupCollectionView != null)
            {
                this.loadingAnimationGrid.IsVisible = false;
                // The listener is cleared before OnNestedCategoryResult is added, so repeated list
                // assignments keep a single handler instead of stacking them.
                this.groupCollectionView.PositionChangedListener = null;
                this.groupCollectionView.PositionChangedListener += this.OnNestedCategoryResult;
                this.groupCollectionView.HasUnevenRows = false;
                this.groupCollectionView.FlowDirection = FlowDirection.LeftToRight;
                // Only the first group's ChildList is displayed; the whole CategoryList is used
                // later to find which index to scroll to.
                this.groupCollectionView.Source = categoryList[0].ChildList;
                this.groupCollectionView.IsVisible = true;
                this.groupCollectionView.PositionChangedCommand = new Command<Object>(param => OnChangedPosition(param));
            }
        }

        #endregion

        #region -- Public Helper methods --

        private void RefreshCategoryList(AVSLinkPageItem item)
        {
            if (Equals(this.groupCollectionView.SelectedChangeItems, null))
            {
                return;
            }

            // isFound is true only when the selection's runtime type is exactly
            // AVSCategoryTypeGroup and its Tag equals the item's LocalPath.
            var isFound = this.groupCollectionView.SelectedChangeItems.IsNotDefault() && this.groupCollectionView.SelectedChangeItems.GetType() == typeof(AVSCategoryTypeGroup) ? (this.groupCollectionView.SelectedChangeItems as AVSCategoryTypeGroup).Tag == item.LocalPath : false;

            // The predicate is called once per index in loop order, so the counter tracks the
            // group being checked against the item's path.
            var index = 0;
            // Because of the &&, a false isFound means the index never advances and every call
            // returns false. For three groups where only the second Tag matches, the calls return
            // false, true, false, and the view scrolls to index 1.
            this.SeachFromList(this.CategoryList, () => isFound && this.CategoryList[index++].Tag == item.LocalPath);
        }

        private void SeachFromList(List<AVSCategoryTypeGroup> itemSourceList, Func<bool> result)
        {
            for (var i = 0; i < itemSourceList.Count; i++)
            {
                // The predicate runs exactly once per index, and the caller's counter depends on
                // that order.
                if (result())
                {
                    this.groupCollectionView.ScrollTo(i, -1, ScrollToPosition.Start, false);
                }
                else
                {
                    // This runs for each index that does not match, so the loading grid ends up
                    // hidden unless every index matches.
                    this.loadingAnimationGrid.IsVisible = false;
                }
            }
        }

        public void OnChangedPosition(object position)
        {
            // Group index -1 together with Center centres the item at the given position without
            // animation.
            this.groupCollectionView.ScrollTo(position, -1, ScrollToPosition.Center, false);
        }

        #endregion
    }
}
