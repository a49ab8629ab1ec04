// Stand-in for the Android.Graphics.Drawables members the Forms renderers call: drawable level,
// ScaleDrawable.
namespace Android.Graphics.Drawables
{
    public abstract partial class Drawable
    {
        public int Level { get; private set; }

        /// <summary>Sets the level; true when it changed.</summary>
        public bool SetLevel(int level)
        {
            if (Level == level)
            {
                return false;
            }
            Level = level;
            return true;
        }
    }

    /// <summary>A drawable holding another, scaled by its level.</summary>
    public partial class ScaleDrawable : Drawable
    {
        public ScaleDrawable(Drawable drawable, int gravity, float scaleWidth, float scaleHeight)
        {
            Drawable = drawable;
            Gravity = gravity;
            ScaleWidth = scaleWidth;
            ScaleHeight = scaleHeight;
        }

        public Drawable Drawable { get; }
        public int Gravity { get; }
        public float ScaleWidth { get; }
        public float ScaleHeight { get; }
        public override int IntrinsicWidth => Drawable?.IntrinsicWidth ?? -1;
        public override int IntrinsicHeight => Drawable?.IntrinsicHeight ?? -1;
    }
}
