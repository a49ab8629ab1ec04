using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A view cell whose platform renderer draws the row selection as CellSelectionStyle says and
    /// marks the row while Checked.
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

        public static readonly BindableProperty CheckedProperty = BindableProperty.Create(
            propertyName: nameof(Checked),
            returnType: typeof(bool),
            declaringType: typeof(CustomViewCell),
            defaultValue: false);

        public bool Checked
        {
            get { return (bool)GetValue(CheckedProperty); }
            set { SetValue(CheckedProperty, value); }
        }

        public static readonly BindableProperty CanMoveProperty = BindableProperty.Create(
            propertyName: "CanMove",
            returnType: typeof(bool),
            declaringType: typeof(CustomViewCell),
            defaultValue: false);
    }
}
