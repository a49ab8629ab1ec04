// Stand-in for the Android.Text API the Android head calls: spannable text, spans, input types,
// text utilities.
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Views;

namespace Android.Text
{
    [Flags]
    public enum InputTypes { Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4, TextFlagCapSentences = 16384, TextFlagCapWords = 8192, TextFlagAutoCorrect = 32768, TextFlagMultiLine = 131072, TextFlagNoSuggestions = 524288, TextVariationEmailAddress = 32, TextVariationPassword = 128, TextVariationVisiblePassword = 144, TextVariationUri = 16 }

    [Flags]
    public enum SpanTypes { ExclusiveExclusive = 33, ExclusiveInclusive = 34, InclusiveExclusive = 17, InclusiveInclusive = 18 }

    public partial interface ISpanned : Java.Lang.ICharSequence
    {
        Java.Lang.Object[] GetSpans(int start, int end, Java.Lang.Class type);
        int GetSpanStart(Java.Lang.Object tag);
        int GetSpanEnd(Java.Lang.Object tag);
    }

    public partial interface ISpannable : ISpanned
    {
        void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags);
        void RemoveSpan(Java.Lang.Object what);
    }

    public partial class SpannableString : Java.Lang.Object, ISpannable
    {
        private readonly string text;
        private readonly List<(Java.Lang.Object what, int start, int end)> spans = new List<(Java.Lang.Object, int, int)>();

        public SpannableString(string source) => text = source ?? string.Empty;
        public SpannableString(Java.Lang.ICharSequence source) : this(source?.ToString()) { }

        public int Length() => text.Length;
        public char CharAt(int index) => text[index];
        public Java.Lang.ICharSequence SubSequenceFormatted(int start, int end) => new Java.Lang.String(text.Substring(start, end - start));
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) => spans.Add((what, start, end));
        public void RemoveSpan(Java.Lang.Object what) => spans.RemoveAll(s => s.what == what);
        public Java.Lang.Object[] GetSpans(int start, int end, Java.Lang.Class type) => spans.FindAll(s => s.start < end && s.end > start && (type == null || type.IsInstance(s.what))).ConvertAll(s => s.what).ToArray();
        public int GetSpanStart(Java.Lang.Object tag) => spans.Find(s => s.what == tag).start;
        public int GetSpanEnd(Java.Lang.Object tag) => spans.Find(s => s.what == tag).end;
        public override string ToString() => text;
    }

    public partial class SpannableStringBuilder : Java.Lang.Object, ISpannable, IEditable
    {
        private readonly System.Text.StringBuilder text = new System.Text.StringBuilder();
        private readonly List<(Java.Lang.Object what, int start, int end)> spans = new List<(Java.Lang.Object, int, int)>();

        public SpannableStringBuilder() { }
        public SpannableStringBuilder(string text) => this.text.Append(text);
        public SpannableStringBuilder(Java.Lang.ICharSequence text) : this(text?.ToString()) { }

        public int Length() => text.Length;
        public char CharAt(int index) => text[index];
        public Java.Lang.ICharSequence SubSequenceFormatted(int start, int end) => new Java.Lang.String(text.ToString(start, end - start));
        public SpannableStringBuilder Append(string s) { text.Append(s); return this; }
        public SpannableStringBuilder Append(Java.Lang.ICharSequence s)
        {
            int offset = text.Length;
            text.Append(s?.ToString());
            if (s is ISpanned spanned)
            {
                foreach (var span in spanned.GetSpans(0, s.Length(), null))
                {
                    spans.Add((span, offset + spanned.GetSpanStart(span), offset + spanned.GetSpanEnd(span)));
                }
            }
            return this;
        }
        public SpannableStringBuilder Append(string s, Java.Lang.Object what, SpanTypes flags)
        {
            int start = text.Length;
            text.Append(s);
            spans.Add((what, start, text.Length));
            return this;
        }
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) => spans.Add((what, start, end));
        public void RemoveSpan(Java.Lang.Object what) => spans.RemoveAll(s => s.what == what);
        public Java.Lang.Object[] GetSpans(int start, int end, Java.Lang.Class type) => spans.FindAll(s => s.start < end && s.end > start && (type == null || type.IsInstance(s.what))).ConvertAll(s => s.what).ToArray();
        public int GetSpanStart(Java.Lang.Object tag) => spans.Find(s => s.what == tag).start;
        public int GetSpanEnd(Java.Lang.Object tag) => spans.Find(s => s.what == tag).end;
        public void Clear() { text.Clear(); spans.Clear(); }
        public override string ToString() => text.ToString();
    }

    public partial interface IEditable : ISpannable { }

    public partial class TextPaint : Paint
    {
        public int LinkColor { get; set; }
        public float Density { get; set; } = 1;
    }

    public static partial class TextUtils
    {
        public enum TruncateAt { Start = 0, Middle = 1, End = 2, Marquee = 3 }

        public static bool IsEmpty(string str) => string.IsNullOrEmpty(str);
    }

    public static partial class Html
    {
        public enum FromHtmlOptions { ModeLegacy = 0, ModeCompact = 63 }

        /// <summary>The text of the markup with the tags taken out.</summary>
        public static ISpanned FromHtml(string source, FromHtmlOptions flags)
        {
            var text = System.Text.RegularExpressions.Regex.Replace(source ?? string.Empty, "<br\\s*/?>", "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            text = System.Text.RegularExpressions.Regex.Replace(text, "<[^>]*>", string.Empty);
            return new SpannableString(System.Net.WebUtility.HtmlDecode(text));
        }

        public static ISpanned FromHtml(string source) => FromHtml(source, FromHtmlOptions.ModeLegacy);
    }

    public partial class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public partial class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) => Editable = editable;
        public IEditable Editable { get; }
    }
}

namespace Android.Text.Style
{
    public abstract partial class CharacterStyle : Java.Lang.Object
    {
        public abstract void UpdateDrawState(TextPaint tp);
    }

    public abstract partial class ClickableSpan : CharacterStyle
    {
        protected ClickableSpan() { }
        public abstract void OnClick(View widget);
        public override void UpdateDrawState(TextPaint ds) => ds.UnderlineText = true;
    }

    public partial class ForegroundColorSpan : CharacterStyle
    {
        public ForegroundColorSpan(Color color) => ForegroundColor = color;
        public ForegroundColorSpan(int color) => ForegroundColor = new Color(color);
        public Color ForegroundColor { get; }
        public override void UpdateDrawState(TextPaint ds) => ds.Color = ForegroundColor;
    }

    public partial class UnderlineSpan : CharacterStyle
    {
        public override void UpdateDrawState(TextPaint ds) => ds.UnderlineText = true;
    }

    public partial class StyleSpan : CharacterStyle
    {
        public StyleSpan(TypefaceStyle style) => Style = style;
        public TypefaceStyle Style { get; }
        public override void UpdateDrawState(TextPaint ds) => ds.SetTypeface(Typeface.Create(ds.Typeface, Style));
    }

    public partial class AbsoluteSizeSpan : CharacterStyle
    {
        public AbsoluteSizeSpan(int size, bool dip) => Size = size;
        public int Size { get; }
        public override void UpdateDrawState(TextPaint ds) => ds.TextSize = Size;
    }

    public partial class TypefaceSpan : CharacterStyle
    {
        public TypefaceSpan(string family) => Family = family;
        public TypefaceSpan(Typeface typeface) => Typeface = typeface;
        public string Family { get; }
        public Typeface Typeface { get; }
        public override void UpdateDrawState(TextPaint ds) => ds.SetTypeface(Typeface ?? Typeface.Create(Family, TypefaceStyle.Normal));
    }

    public partial class URLSpan : ClickableSpan
    {
        public URLSpan(string url) => URL = url;
        public string URL { get; }
        public override void OnClick(View widget) => widget.Context.StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(URL)));
    }
}

namespace Android.Text.Method
{
    public partial interface IMovementMethod : Android.Runtime.IJavaObject { }

    public partial interface ITransformationMethod : Android.Runtime.IJavaObject { }

    public partial class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        private static readonly LinkMovementMethod instance = new LinkMovementMethod();
        public static IMovementMethod Instance => instance;
    }

    public partial class ScrollingMovementMethod : Java.Lang.Object, IMovementMethod { }

    public partial class PasswordTransformationMethod : Java.Lang.Object, ITransformationMethod
    {
        private static readonly PasswordTransformationMethod instance = new PasswordTransformationMethod();
        public static PasswordTransformationMethod Instance => instance;
    }
}

namespace Android.Text.Format
{
    public partial class Formatter : Java.Lang.Object
    {
        public static string FormatFileSize(Android.Content.Context context, long sizeBytes)
        {
            string[] units = { "B", "kB", "MB", "GB", "TB" };
            double size = sizeBytes;
            int unit = 0;
            while (size >= 1000 && unit < units.Length - 1)
            {
                size /= 1000;
                unit++;
            }
            return unit == 0 ? $"{sizeBytes} B" : $"{size:0.00} {units[unit]}";
        }

        public static string FormatShortFileSize(Android.Content.Context context, long sizeBytes) => FormatFileSize(context, sizeBytes);
    }

    public partial class DateFormat : Java.Lang.Object
    {
        public static bool Is24HourFormat(Android.Content.Context context) => System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern.Contains("H");
    }
}
