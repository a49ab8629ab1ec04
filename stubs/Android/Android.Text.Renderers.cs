// Stand-in for the Android.Text members the Forms renderers call: the leading margin (first-line
// indent) span.
namespace Android.Text.Style
{
    public partial interface ILeadingMarginSpan : Android.Runtime.IJavaObject
    {
        int GetLeadingMargin(bool first);
    }

    /// <summary>Indents the first line of a paragraph by one margin and the other lines by another.</summary>
    public partial class LeadingMarginSpanStandard : Java.Lang.Object, ILeadingMarginSpan
    {
        private readonly int first;
        private readonly int rest;

        public LeadingMarginSpanStandard(int first, int rest)
        {
            this.first = first;
            this.rest = rest;
        }

        public LeadingMarginSpanStandard(int every) : this(every, every) { }

        public int GetLeadingMargin(bool first) => first ? this.first : rest;
    }
}
