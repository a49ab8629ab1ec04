using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// Sizes a list view to its rows: whenever the bound collection changes, the list's height is
    /// set to the number of items times its row height, so a popup's list grows with its items.
    /// </summary>
    public class ListViewCollectionSizeChangedBehavior : Behavior<ListView>
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource),
                                                                                              typeof(IEnumerable),
                                                                                              typeof(ListViewCollectionSizeChangedBehavior),
                                                                                              null,
                                                                                              propertyChanged: onItemsSourceChanged);

        ListView listView;

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        protected override void OnAttachedTo(ListView bindable)
        {
            base.OnAttachedTo(bindable);

            listView = bindable;
            // The behavior binds against the list's context, so ItemsSource follows the list.
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += listViewBindingContextChanged;
            updateHeight();
        }

        protected override void OnDetachingFrom(ListView bindable)
        {
            bindable.BindingContextChanged -= listViewBindingContextChanged;
            if (ItemsSource is INotifyCollectionChanged collection)
            {
                collection.CollectionChanged -= collectionChanged;
            }
            listView = null;

            base.OnDetachingFrom(bindable);
        }

        void listViewBindingContextChanged(object sender, System.EventArgs e)
        {
            BindingContext = listView?.BindingContext;
        }

        static void onItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var behavior = (ListViewCollectionSizeChangedBehavior)bindable;

            if (oldValue is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= behavior.collectionChanged;
            }
            if (newValue is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += behavior.collectionChanged;
            }

            behavior.updateHeight();
        }

        void collectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            updateHeight();
        }

        void updateHeight()
        {
            if (listView == null || listView.RowHeight <= 0)
            {
                return;
            }

            var count = ItemsSource?.Cast<object>().Count() ?? 0;
            listView.HeightRequest = count * listView.RowHeight;
        }
    }
}
