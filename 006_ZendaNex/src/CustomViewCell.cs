using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A view cell whose platform renderer draws the row selection as CellSelectionStyle says.
    /// </summary>
    [DesignTimeVisible(true)]
    public class CustomViewCell : ViewCell
    {
        public static readonly BindableProperty CellSelectionStyleProperty = BindableProperty.Create(
            propertyName: nameof(CellSelectionStyle),
            returnType: typeof(TableViewCellSelectionStyle),
            declaringType: typeof(CustomViewCell),
            defaultValue: TableViewCellSelectionStyle.Default);

        public TableViewCellSelectionStyle CellSelectionStyle
        {
            get { return (TableViewCellSelectionStyle)GetValue(CellSelectionStyleProperty); }
            set { SetValue(CellSelectionStyleProperty, value); }
        }
    }
}
