/*
 * Holds bindable selection, expansion state and four back-button focus IDs for a content view,
 * with no behaviour beyond storing them.
 */
using System;
using Xamarin.Forms;
using Microsoft.Extensions.DependencyInjection;

namespace ZendaNex
{
    public class ItemDetailsView : ContentView
    {
        /// <summary>
        /// OneWayToSource as the default mode means a binding with no explicit mode pushes this
        /// view's value out to the source instead of reading it; the value starts false.
        /// </summary>
        public static readonly BindableProperty IsExpandableProperty = BindableProperty.Create(nameof(IsExpandable), typeof(bool), typeof(ItemDetailsView), default(bool), BindingMode.OneWayToSource);
        /// <summary>
        /// Same outward-only default as IsExpandable and also starting false, so a bound source
        /// receives the expansion state from this view.
        /// </summary>
        public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(ItemDetailsView), default(bool), BindingMode.OneWayToSource);
        /// <summary>
        /// Default OneWay mode, so the value flows from the binding source into the view; it starts
        /// null.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(Object), typeof(ItemDetailsView), default(Object), BindingMode.OneWay, null, (b, o, n) =>
        {
        });
        /// <summary>
        /// The four focus-ID properties default to -1 and use the default binding mode, so each
        /// stays -1 until set or bound.
        /// </summary>
        public static readonly BindableProperty BackButtonNextFocusLeftIDProperty = BindableProperty.Create(nameof(BackButtonNextFocusLeftID), typeof(int), typeof(ItemDetailsView), -1);
        public static readonly BindableProperty BackButtonNextFocusRightIDProperty = BindableProperty.Create(nameof(BackButtonNextFocusRightID), typeof(int), typeof(ItemDetailsView), -1);
        public static readonly BindableProperty BackButtonNextFocusTopIDProperty = BindableProperty.Create(nameof(BackButtonNextFocusTopID), typeof(int), typeof(ItemDetailsView), -1);
        public static readonly BindableProperty BackButtonNextFocusDownIDProperty = BindableProperty.Create(nameof(BackButtonNextFocusDownID), typeof(int), typeof(ItemDetailsView), -1);

        /// <summary>
        /// Typed as Object, so any item can be bound and no cast or check happens in the accessors.
        /// </summary>
        public Object SelectedItem
        {
            get
            { return GetValue(SelectedItemProperty); }
            set
            {
                SetValue(SelectedItemProperty, value);
            }
        }

        public bool IsExpandable
        {
            get { return (bool)GetValue(IsExpandableProperty); }
            set
            {
                SetValue(IsExpandableProperty, value);
            }
        }

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set
            {
                SetValue(IsExpandedProperty, value);
            }
        }

        /// <summary>
        /// The four focus-ID accessors differ only in which property they read and write; each
        /// casts straight to int, matching the int type they were registered with.
        /// </summary>
        public int BackButtonNextFocusLeftID
        {
            get { return (int)GetValue(BackButtonNextFocusLeftIDProperty); }
            set
            {
                SetValue(BackButtonNextFocusLeftIDProperty, value);
            }
        }

        public int BackButtonNextFocusRightID
        {
            get { return (int)GetValue(BackButtonNextFocusRightIDProperty); }
            set
            {
                SetValue(BackButtonNextFocusRightIDProperty, value);
            }
        }

        public int BackButtonNextFocusTopID
        {
            get { return (int)GetValue(BackButtonNextFocusTopIDProperty); }
            set
            {
                SetValue(BackButtonNextFocusTopIDProperty, value);
            }
        }

        public int BackButtonNextFocusDownID
        {
            get { return (int)GetValue(BackButtonNextFocusDownIDProperty); }
            set
            {
                SetValue(BackButtonNextFocusDownIDProperty, value);
            }
        }
    }
}
