/*
 * Renders a custom Forms label with optional line limit, alignment, line spacing and first-line
 * indent. It can also emphasise one given substring in bold and a chosen colour. updateStyles
 * rebuilds everything from the element on attach and whenever one of the listed properties
 * changes. The text is split around the bold substring and appended piece by piece to a spannable
 * builder, with emphasised pieces and normal pieces coloured separately.
 */
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ZendaNex.CustomLabel), typeof(ZendaNex.Droid.Renderers.CustomLabelRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class CustomLabelRenderer : BaseLabelRenderer
    {
        CustomLabel element;

        public CustomLabelRenderer(Context context) : base(context)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                element = null;
            }

            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Label> e)
        {
            base.OnElementChanged(e);
            // The cast assumes the attached element is a CustomLabel; the other members read its
            // custom properties through this field.
            element = (CustomLabel)Element;
            updateStyles();
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if ( e.PropertyName == Label.TextProperty.PropertyName ||
                e.PropertyName == CustomLabel.BoldTextProperty.PropertyName ||
                e.PropertyName == CustomLabel.BoldTextToLowerProperty.PropertyName ||
                e.PropertyName == CustomLabel.BoldTextColorProperty.PropertyName ||
                e.PropertyName == CustomLabel.AllBoldTextMatchesProperty.PropertyName ||
                e.PropertyName == CustomLabel.ParagraphStyleAlignmentProperty.PropertyName ||
                e.PropertyName == CustomLabel.FirstLineHeadIndentProperty.PropertyName ||
                e.PropertyName == CustomLabel.LineSpacingProperty.PropertyName)
            {
                updateStyles();
            }
        }

        private void updateStyles()
        {
            // A LinesCount of -1 or lower applies no limit. A value of 0 or more caps the lines
            // and ends cut text with an ellipsis.
            if (element.LinesCount > -1)
            {
                Control.SetMaxLines(element.LinesCount);
                Control.Ellipsize = global::Android.Text.TextUtils.TruncateAt.End;
            }

            // Assigning Gravity replaces the whole value. Any alignment not listed falls back to
            // Left.
            switch (element.ParagraphStyleAlignment)
            {
                case CustomTextAlignment.Center:
                    Control.Gravity = GravityFlags.CenterHorizontal;
                    break;
                case CustomTextAlignment.Left:
                    Control.Gravity = GravityFlags.Left;
                    break;
                case CustomTextAlignment.Right:
                    Control.Gravity = GravityFlags.Right;
                    break;
                default:
                    Control.Gravity=GravityFlags.Left;
                    break;
            }

            if (element.LineSpacing > 0)
            {
                Control.SetLineSpacing(0, (float)element.LineSpacing);
            }

            var text = Element.Text;
            if (!string.IsNullOrWhiteSpace(Element.Text))
            {
                var allBoldTextMatches = element.AllBoldTextMatches;
                var boldTextToLower = element.BoldTextToLower;
                // BoldText is trimmed, so surrounding spaces in the setting do not affect
                // matching.
                var boldText = element.BoldText?.Trim();

                using (var ssb = new SpannableStringBuilder())
                {
                    // first line indent
                    if (element.FirstLineHeadIndent > 0)
                    {
                        // The indent is given in dp and converted with the system display metrics.
                        // For example, 10 at density 2.0 gives 20 pixels.
                        // LeadingMarginSpanStandard(first, 0) indents only the first line.
                        var firstLineHeadIndent = (int)(element.FirstLineHeadIndent * TypedValue.ApplyDimension(ComplexUnitType.Dip, 1, global::Android.Content.Res.Resources.System.DisplayMetrics));
                        using (var first = new SpannableString(string.Empty))
                        {
                            using (var indentSpan = new LeadingMarginSpanStandard(firstLineHeadIndent, 0))
                            {
                                // The indent span is attached to an empty piece at the very start
                                // of the builder, ahead of all text.
                                first.SetSpan(indentSpan, 0, 0, 0);
                            }
                            ssb.Append(first);
                        }
                    }

                    // parse bold text
                    if (!string.IsNullOrWhiteSpace(boldText))
                    {
                        // The split ignores case when BoldTextToLower is set, matching the
                        // comparison used below.
                        var strings = text.SplitAndKeepDelimiters(new string[] { boldText }, true, boldTextToLower);

                        // One piece or none means the bold text was not found, so the whole text
                        // is appended as normal text.
                        if (strings != null && strings.Count > 1)
                        {
                            for (int i = 0; i < strings.Count; i++)
                            {
                                // A piece counts as a match only when it equals the bold text as a
                                // whole, ignoring case when BoldTextToLower is set.
                                if (boldTextToLower ? strings[i].ToLowerInvariant() == boldText.ToLowerInvariant() : strings[i] == boldText)
                                {
                                    appendHighlightedText(strings[i], ssb);
                                    // When AllBoldTextMatches is false, only the first match is
                                    // emphasised. For example, with pieces "a ", "X", " b ", "X"
                                    // and bold text "X", only the first "X" is bold; " b " and the
                                    // second "X" are appended as normal text, and the loop stops.
                                    if (allBoldTextMatches)
                                        continue;

                                    for (int j = i + 1; j < strings.Count; j++)
                                        appendNormalText(strings[j], ssb);

                                    break;
                                }
                                else
                                {
                                    appendNormalText(strings[i], ssb);
                                }
                            }
                        }
                        else
                        {
                            appendNormalText(text, ssb);
                        }
                    }
                    else
                    {
                        appendNormalText(text, ssb);
                    }

                    Control.SetText(ssb, TextView.BufferType.Spannable);
                }
            }
        }

        /// <summary>
        /// Emphasised text gets a colour chosen in order: BoldTextColor unless it is Transparent or
        /// default, then the label's TextColor unless it is default, then the control's current
        /// text colour. A bold style span is added on top. Empty strings add nothing.
        /// </summary>
        private void appendHighlightedText(string text, SpannableStringBuilder builder)
        {
            using (var ss1 = new SpannableString(text))
            {
                if (ss1.Length() > 0)
                {
                    // highlight span
                    using (var colorSpan = new ForegroundColorSpan(element.BoldTextColor != Xamarin.Forms.Color.Transparent && !element.BoldTextColor.IsDefault ? (int)element.BoldTextColor.ToAndroid() : ((Label)element).TextColor.IsDefault ? Control.CurrentTextColor : (int)((Label)element).TextColor.ToAndroid()))
                    {
                        ss1.SetSpan(colorSpan, 0, ss1.Length(), 0);
                    }

                    // bold span
                    using (var boldSpan = new StyleSpan(TypefaceStyle.Bold))
                    {
                        ss1.SetSpan(boldSpan, 0, ss1.Length(), 0);
                    }

                    builder.Append(ss1);
                }
            }
        }

        /// <summary>
        /// Normal pieces are coloured with the label's TextColor, or with the control's current
        /// colour when TextColor is default. Empty strings add nothing.
        /// </summary>
        private void appendNormalText(string text, SpannableStringBuilder builder)
        {
            using (var ss2 = new SpannableString(text))
            {
                if (ss2.Length() > 0)
                {
                    // normal text color span
                    using (var color2Span = new ForegroundColorSpan(((Label)element).TextColor.IsDefault ? Control.CurrentTextColor : (int)((Label)element).TextColor.ToAndroid()))
                    {
                        ss2.SetSpan(color2Span, 0, ss2.Length(), 0);
                    }

                    builder.Append(ss2);
                }
            }
        }
    }
}
