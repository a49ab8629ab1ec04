using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// Lays its children out in a row (Orientation Horizontal) or a column, starting a new row or
    /// column when the next child does not fit. With ItemsSource and ItemTemplate set, it builds one
    /// child per item and follows the collection's changes. ItemUseFullWidth stretches every child
    /// of a vertical panel to the panel's width.
    /// </summary>
    [DesignTimeVisible(true)]
    public class WrapPanel : Layout<View>
    {
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(
            propertyName: nameof(Orientation),
            returnType: typeof(StackOrientation),
            declaringType: typeof(WrapPanel),
            defaultValue: StackOrientation.Vertical,
            propertyChanged: (b, o, n) => ((WrapPanel)b).InvalidateLayout());

        public static readonly BindableProperty SpacingProperty = BindableProperty.Create(
            propertyName: nameof(Spacing),
            returnType: typeof(double),
            declaringType: typeof(WrapPanel),
            defaultValue: 6d,
            propertyChanged: (b, o, n) => ((WrapPanel)b).InvalidateLayout());

        public static readonly BindableProperty ItemUseFullWidthProperty = BindableProperty.Create(
            propertyName: nameof(ItemUseFullWidth),
            returnType: typeof(bool),
            declaringType: typeof(WrapPanel),
            defaultValue: false,
            propertyChanged: (b, o, n) => ((WrapPanel)b).InvalidateLayout());

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(
            propertyName: nameof(ItemTemplate),
            returnType: typeof(DataTemplate),
            declaringType: typeof(WrapPanel),
            defaultValue: null,
            propertyChanged: (b, o, n) => ((WrapPanel)b).rebuildItems());

        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
            propertyName: nameof(ItemsSource),
            returnType: typeof(IEnumerable),
            declaringType: typeof(WrapPanel),
            defaultValue: null,
            propertyChanged: (b, o, n) => ((WrapPanel)b).itemsSourceChanged((IEnumerable)o, (IEnumerable)n));

        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(
            propertyName: nameof(SelectedItem),
            returnType: typeof(object),
            declaringType: typeof(WrapPanel),
            defaultValue: null,
            propertyChanged: (b, o, n) => ((WrapPanel)b).rebuildItems());

        public static readonly BindableProperty SelectedItemTemplateProperty = BindableProperty.Create(
            propertyName: nameof(SelectedItemTemplate),
            returnType: typeof(DataTemplate),
            declaringType: typeof(WrapPanel),
            defaultValue: null,
            propertyChanged: (b, o, n) => ((WrapPanel)b).rebuildItems());

        public StackOrientation Orientation
        {
            get { return (StackOrientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        public double Spacing
        {
            get { return (double)GetValue(SpacingProperty); }
            set { SetValue(SpacingProperty, value); }
        }

        public bool ItemUseFullWidth
        {
            get { return (bool)GetValue(ItemUseFullWidthProperty); }
            set { SetValue(ItemUseFullWidthProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// The item shown with SelectedItemTemplate (when that is set) instead of ItemTemplate.
        /// </summary>
        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public DataTemplate SelectedItemTemplate
        {
            get { return (DataTemplate)GetValue(SelectedItemTemplateProperty); }
            set { SetValue(SelectedItemTemplateProperty, value); }
        }

        private void itemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            if (oldValue is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= itemsSource_CollectionChanged;
            }
            if (newValue is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += itemsSource_CollectionChanged;
            }
            rebuildItems();
        }

        private void itemsSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            rebuildItems();
        }

        private void rebuildItems()
        {
            if (ItemTemplate == null)
            {
                return;
            }

            Children.Clear();

            if (ItemsSource == null)
            {
                return;
            }

            foreach (var item in ItemsSource)
            {
                var itemTemplate = SelectedItemTemplate != null && item != null && item.Equals(SelectedItem) ? SelectedItemTemplate : ItemTemplate;
                var template = itemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : itemTemplate;
                var content = template.CreateContent();
                var view = content is ViewCell cell ? cell.View : content as View;
                if (view != null)
                {
                    view.BindingContext = item;
                    Children.Add(view);
                }
            }
        }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            var size = arrange(widthConstraint, heightConstraint, false);
            return new SizeRequest(size);
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            arrange(width, height, true, x, y);
        }

        /// <summary>
        /// Places (or only measures) the children line by line and returns the size they take.
        /// </summary>
        private Size arrange(double width, double height, bool place, double x = 0, double y = 0)
        {
            var horizontal = Orientation == StackOrientation.Horizontal;
            var limit = horizontal ? width : height;
            double along = 0, across = 0, lineThickness = 0, maxAlong = 0;

            foreach (var child in Children)
            {
                if (!child.IsVisible)
                {
                    continue;
                }

                var request = child.Measure(width, height, MeasureFlags.IncludeMargins).Request;
                var childWidth = !horizontal && ItemUseFullWidth && !double.IsInfinity(width) ? width : request.Width;
                var childAlong = horizontal ? childWidth : request.Height;
                var childAcross = horizontal ? request.Height : childWidth;

                if (along > 0 && !double.IsInfinity(limit) && along + childAlong > limit)
                {
                    across += lineThickness + Spacing;
                    along = 0;
                    lineThickness = 0;
                }

                if (place)
                {
                    var bounds = horizontal
                        ? new Rectangle(x + along, y + across, childWidth, request.Height)
                        : new Rectangle(x + across, y + along, childWidth, request.Height);
                    LayoutChildIntoBoundingRegion(child, bounds);
                }

                along += childAlong + Spacing;
                maxAlong = Math.Max(maxAlong, along - Spacing);
                lineThickness = Math.Max(lineThickness, childAcross);
            }

            var total = across + lineThickness;
            return horizontal ? new Size(maxAlong, total) : new Size(total, maxAlong);
        }
    }
}
