/*
 * Renders a custom Forms label whose text can be split into pieces, each with its own clickable
 * span. updateStyles applies alignment and line spacing, then asks three virtual hooks for a
 * key-to-item dictionary and for spans. It rebuilds the text as a spannable and sets it on the
 * TextView. It runs on attach, on text, alignment, spacing or item-list changes, and when an
 * item's underline or bold flag changes. In this class the hooks return null, so the text comes
 * out plain; subclasses supply the dictionary and the spans.
 */
using System;
using Android.Content;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ZendaNex.CustomExtendedLabel), typeof(ZendaNex.Droid.Renderers.CustomExtendedLabelRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class CustomExtendedLabelRenderer : BaseLabelRenderer
    {
        /// <summary>
        /// Holds the attached element so that dispose and item handlers can reach its Items after
        /// Element has changed.
        /// </summary>
        CustomExtendedLabel element;

        public CustomExtendedLabelRenderer(Context context) : base(context)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Detaches the item handler from every current item, so the items no longer hold a
            // reference to this renderer through their events.
            if (disposing && element != null)
            {
                var items = element.Items;
                if (items != null)
                {
                    foreach (var item in items)
                        item.PropertyChanged -= item_PropertyChanged;
                }
                element = null;
            }

            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);

            // The old element's items lose the handler here. Items of the new element are
            // subscribed by a subclass's GetitemsDictionary while styles are rebuilt.
            var items = (e.OldElement as CustomExtendedLabel)?.Items;
            if (items != null)
            {
                foreach (var item in items)
                    item.PropertyChanged -= item_PropertyChanged;
            }

            element = Element as CustomExtendedLabel;

            updateStyles();
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == Label.TextProperty.PropertyName ||
                e.PropertyName == CustomExtendedLabel.ParagraphStyleAlignmentProperty.PropertyName ||
                e.PropertyName == CustomExtendedLabel.LineSpacingProperty.PropertyName ||
                e.PropertyName == CustomExtendedLabel.ItemsProperty.PropertyName)
            {
                updateStyles();
            }
        }

        protected virtual void item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == CustomLabelData.UnderlinedProperty.PropertyName ||
                e.PropertyName == CustomLabelData.BoldedProperty.PropertyName)
            {
                updateStyles();
            }
        }

        /// <summary>
        /// Rebuilds gravity, spacing and spannable text from the current element state. It must be
        /// called after Control exists and element is set.
        /// </summary>
        protected void updateStyles()
        {
            // Assigning Gravity replaces the whole value. Center uses only the horizontal flag,
            // and any unknown alignment is treated as Left.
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
                    Control.Gravity = GravityFlags.Left;
                    break;
            }

            if (element.LineSpacing > 0)
            {
                Control.SetLineSpacing(0, (float)element.LineSpacing);
            }

            // Blank or whitespace text is skipped, and the control keeps whatever text the base
            // renderer set.
            if (!string.IsNullOrWhiteSpace(Element.Text))
            {
                using (var ssb = new SpannableStringBuilder())
                {
                    var found = false;
                    var items = element.Items;

                    // With a null Items list, no spannable is built and the control's text is left
                    // as is.
                    if (items != null)
                    {
                        try
                        {
                            var itemsDictionary = GetitemsDictionary(items);
                            if (itemsDictionary != null)
                            {
                                // Each piece is looked up by its whole text. If, say, the pieces
                                // are "Read ", "terms" and " here", and "terms" is a key, then
                                // only "terms" gets its item's span. The other two get the default
                                // span.
                                var texts = Element.Text.SplitAndKeepDelimiters(itemsDictionary.Keys, true, false);
                                foreach (var text in texts)
                                {
                                    using (var ss = new SpannableString(text))
                                    {
                                        // Empty pieces add nothing and are skipped.
                                        if (ss.Length() > 0)
                                        {
                                            CustomLabelData item;
                                            if (itemsDictionary.TryGetValue(text, out item))
                                            {
                                                var span = GetSpan(item);

                                                if (span != null)
                                                {
                                                    // found becomes true only when an item span is
                                                    // actually applied. Default spans alone do not
                                                    // count.
                                                    found = true;
                                                    ss.SetSpan(span, 0, ss.Length(), SpanTypes.ExclusiveExclusive);
                                                }
                                            }
                                            else
                                            {
                                                var span = GetSpan();
                                                if (span != null)
                                                {
                                                    ss.SetSpan(span, 0, ss.Length(), SpanTypes.ExclusiveExclusive);
                                                }
                                            }
                                            ssb.Append(ss);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log("ERROR: CustomExtendedLabelRenderer.updateStyles: " + ex.Message);
                            found = false;
                        }

                        // If no item span was applied, or an exception occurred, the text is
                        // rebuilt as one piece with the default span, or as plain text when there
                        // is no default span.
                        if (!found)
                        {
                            // Discards any pieces already appended, so the fallback starts from an
                            // empty builder.
                            ssb.Clear();

                            using (var ss = new SpannableString(Element.Text))
                            {
                                var span = GetSpan();
                                if (span != null)
                                {
                                    ss.SetSpan(span, 0, ss.Length(), SpanTypes.ExclusiveExclusive);
                                }
                                ssb.Append(ss);
                            }
                        }
                        else
                        {
                            // LinkMovementMethod is what lets ClickableSpans in a TextView receive
                            // taps. It is set only when at least one item span was applied.
                            Control.MovementMethod = LinkMovementMethod.Instance;
                        }

                        Control.SetText(ssb, TextView.BufferType.Spannable);
                    }
                }
            }
        }

        /// <summary>
        /// Subclass hook: maps piece texts to items. Null, as here, means no splitting, and the
        /// whole text takes the fallback path.
        /// </summary>
        protected virtual System.Collections.Generic.Dictionary<string, CustomLabelData> GetitemsDictionary(System.Collections.Generic.IList<CustomLabelData> items)
        {
            return null;
        }

        /// <summary>
        /// Subclass hook for the span given to text that matches no item. Null leaves such text
        /// unstyled.
        /// </summary>
        protected virtual ClickableSpan GetSpan()
        {
            return null;
        }

        /// <summary>
        /// Subclass hook for the span of a matched item. Null means the piece does not count as
        /// found.
        /// </summary>
        protected virtual ClickableSpan GetSpan(CustomLabelData data)
        {
            return null;
        }
    }
}
