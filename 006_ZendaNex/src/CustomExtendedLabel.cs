using System;
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A label whose text has marked pieces (Items) that the platform renderer draws apart.
    /// </summary>
    [DesignTimeVisible(true)]
    public class CustomExtendedLabel : BaseLabel
    {
        public static readonly BindableProperty ItemsProperty = BindableProperty.Create(
            propertyName: nameof(Items),
            returnType: typeof(IList<CustomLabelData>),
            declaringType: typeof(CustomExtendedLabel),
            defaultValue: null);

        public IList<CustomLabelData> Items
        {
            get { return (IList<CustomLabelData>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }
    }
}
