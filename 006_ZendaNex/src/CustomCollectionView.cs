using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A collection view whose platform renderer adds BottomPadding below the last item, paints the
    /// scrollbar thumb in ScrollBarThumbColor and reports the visible range through
    /// SetVisibleItemsProperties. VScrollOffset follows the vertical scroll.
    /// </summary>
    [DesignTimeVisible(true)]
    public class CustomCollectionView : CollectionView
    {
        public static readonly BindableProperty BottomPaddingProperty = BindableProperty.Create(
            propertyName: nameof(BottomPadding),
            returnType: typeof(double),
            declaringType: typeof(CustomCollectionView),
            defaultValue: 0d);

        public double BottomPadding
        {
            get { return (double)GetValue(BottomPaddingProperty); }
            set { SetValue(BottomPaddingProperty, value); }
        }

        public static readonly BindableProperty ScrollBarThumbColorProperty = BindableProperty.Create(
            propertyName: nameof(ScrollBarThumbColor),
            returnType: typeof(Color),
            declaringType: typeof(CustomCollectionView),
            defaultValue: Color.Default);

        public Color ScrollBarThumbColor
        {
            get { return (Color)GetValue(ScrollBarThumbColorProperty); }
            set { SetValue(ScrollBarThumbColorProperty, value); }
        }

        public static readonly BindableProperty VScrollOffsetProperty = BindableProperty.Create(
            propertyName: nameof(VScrollOffset),
            returnType: typeof(double),
            declaringType: typeof(CustomCollectionView),
            defaultValue: 0d);

        public double VScrollOffset
        {
            get { return (double)GetValue(VScrollOffsetProperty); }
            set { SetValue(VScrollOffsetProperty, value); }
        }

        public static readonly BindableProperty VisibleItemsIndexesProperty = BindableProperty.Create(
            propertyName: nameof(VisibleItemsIndexes),
            returnType: typeof(VisibleItemsIndexes),
            declaringType: typeof(CustomCollectionView),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWayToSource);

        public VisibleItemsIndexes VisibleItemsIndexes
        {
            get { return (VisibleItemsIndexes)GetValue(VisibleItemsIndexesProperty); }
            set { SetValue(VisibleItemsIndexesProperty, value); }
        }

        public CustomCollectionView()
        {
            Scrolled += (s, e) => VScrollOffset = e.VerticalOffset;
        }

        /// <summary>
        /// Called by the renderer with the first and last visible positions.
        /// </summary>
        public void SetVisibleItemsProperties(int first, int last)
        {
            VisibleItemsIndexes = new VisibleItemsIndexes { First = first, Last = last };
        }
    }
}
