using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A label whose platform renderer draws the occurrences of BoldText in bold (BoldTextColor),
    /// with a first-line indent and a line limit (LinesCount, -1 for none). With UseShortText set
    /// it shows ShortText, otherwise FullText, once either is given.
    /// </summary>
    [DesignTimeVisible(true)]
    public class CustomLabel : BaseLabel
    {
        public static readonly BindableProperty BoldTextProperty = BindableProperty.Create(
            propertyName: nameof(BoldText),
            returnType: typeof(string),
            declaringType: typeof(CustomLabel),
            defaultValue: null);

        public string BoldText
        {
            get { return (string)GetValue(BoldTextProperty); }
            set { SetValue(BoldTextProperty, value); }
        }

        public static readonly BindableProperty BoldTextColorProperty = BindableProperty.Create(
            propertyName: nameof(BoldTextColor),
            returnType: typeof(Color),
            declaringType: typeof(CustomLabel),
            defaultValue: Color.Default);

        public Color BoldTextColor
        {
            get { return (Color)GetValue(BoldTextColorProperty); }
            set { SetValue(BoldTextColorProperty, value); }
        }

        public static readonly BindableProperty BoldTextToLowerProperty = BindableProperty.Create(
            propertyName: nameof(BoldTextToLower),
            returnType: typeof(bool),
            declaringType: typeof(CustomLabel),
            defaultValue: false);

        public bool BoldTextToLower
        {
            get { return (bool)GetValue(BoldTextToLowerProperty); }
            set { SetValue(BoldTextToLowerProperty, value); }
        }

        public static readonly BindableProperty AllBoldTextMatchesProperty = BindableProperty.Create(
            propertyName: nameof(AllBoldTextMatches),
            returnType: typeof(bool),
            declaringType: typeof(CustomLabel),
            defaultValue: false);

        public bool AllBoldTextMatches
        {
            get { return (bool)GetValue(AllBoldTextMatchesProperty); }
            set { SetValue(AllBoldTextMatchesProperty, value); }
        }

        public static readonly BindableProperty FirstLineHeadIndentProperty = BindableProperty.Create(
            propertyName: nameof(FirstLineHeadIndent),
            returnType: typeof(double),
            declaringType: typeof(CustomLabel),
            defaultValue: 0.0);

        public double FirstLineHeadIndent
        {
            get { return (double)GetValue(FirstLineHeadIndentProperty); }
            set { SetValue(FirstLineHeadIndentProperty, value); }
        }

        public static readonly BindableProperty LinesCountProperty = BindableProperty.Create(
            propertyName: nameof(LinesCount),
            returnType: typeof(int),
            declaringType: typeof(CustomLabel),
            defaultValue: -1);

        public int LinesCount
        {
            get { return (int)GetValue(LinesCountProperty); }
            set { SetValue(LinesCountProperty, value); }
        }

        public static readonly BindableProperty FullTextProperty = BindableProperty.Create(
            propertyName: nameof(FullText),
            returnType: typeof(string),
            declaringType: typeof(CustomLabel),
            defaultValue: null,
            propertyChanged: (b, o, n) => ((CustomLabel)b).updateText());

        public static readonly BindableProperty ShortTextProperty = BindableProperty.Create(
            propertyName: nameof(ShortText),
            returnType: typeof(string),
            declaringType: typeof(CustomLabel),
            defaultValue: null,
            propertyChanged: (b, o, n) => ((CustomLabel)b).updateText());

        public static readonly BindableProperty UseShortTextProperty = BindableProperty.Create(
            propertyName: nameof(UseShortText),
            returnType: typeof(bool),
            declaringType: typeof(CustomLabel),
            defaultValue: false,
            propertyChanged: (b, o, n) => ((CustomLabel)b).updateText());

        public string FullText
        {
            get { return (string)GetValue(FullTextProperty); }
            set { SetValue(FullTextProperty, value); }
        }

        public string ShortText
        {
            get { return (string)GetValue(ShortTextProperty); }
            set { SetValue(ShortTextProperty, value); }
        }

        public bool UseShortText
        {
            get { return (bool)GetValue(UseShortTextProperty); }
            set { SetValue(UseShortTextProperty, value); }
        }

        private void updateText()
        {
            var text = UseShortText ? ShortText : FullText;
            if (text != null)
            {
                Text = text;
            }
        }
    }
}
