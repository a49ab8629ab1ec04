// Stand-in for the Android.Graphics.Drawables API the Android head calls: drawables as in-memory objects.
using System;
using Android.Content.Res;

namespace Android.Graphics.Drawables
{
    public enum ShapeType { Rectangle = 0, Oval = 1, Line = 2, Ring = 3 }

    public abstract partial class Drawable : Java.Lang.Object
    {
        protected Drawable() { }
        public Rect Bounds { get; } = new Rect();
        public virtual int IntrinsicWidth => -1;
        public virtual int IntrinsicHeight => -1;
        public int Alpha { get; set; } = 255;
        public ColorFilter ColorFilter { get; private set; }
        public void SetBounds(int left, int top, int right, int bottom) => Bounds.Set(left, top, right, bottom);
        public void SetColorFilter(ColorFilter colorFilter) => ColorFilter = colorFilter;
        public void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = new PorterDuffColorFilter(color, mode);
        public void ClearColorFilter() => ColorFilter = null;
        public void SetTint(int tintColor) => ColorFilter = new PorterDuffColorFilter(new Color(tintColor), PorterDuff.Mode.SrcIn);
        public void SetTintList(ColorStateList tint) { }
        public virtual void Draw(Canvas canvas) { }
        public Drawable Mutate() => this;
        public void InvalidateSelf() { }
    }

    public partial class BitmapDrawable : Drawable
    {
        public BitmapDrawable() { }
        public BitmapDrawable(Resources res, Bitmap bitmap) => Bitmap = bitmap;
        public BitmapDrawable(Bitmap bitmap) => Bitmap = bitmap;
        public Bitmap Bitmap { get; protected set; }
        public override int IntrinsicWidth => Bitmap?.Width ?? -1;
        public override int IntrinsicHeight => Bitmap?.Height ?? -1;
        public override void Draw(Canvas canvas) => canvas.DrawBitmap(Bitmap, null, Bounds, null);
    }

    public partial class ColorDrawable : Drawable
    {
        public ColorDrawable() { }
        public ColorDrawable(Color color) => Color = color;
        public Color Color { get; set; }
    }

    public partial class GradientDrawable : Drawable
    {
        public enum Orientation { TopBottom = 0, TrBl = 1, RightLeft = 2, BrTl = 3, BottomTop = 4, BlTr = 5, LeftRight = 6, TlBr = 7 }

        public GradientDrawable() { }
        public GradientDrawable(Orientation orientation, int[] colors) { GradientOrientation = orientation; Colors = colors; }

        public Orientation GradientOrientation { get; set; }
        public int[] Colors { get; private set; }
        public Color Color { get; private set; }
        public float CornerRadius { get; private set; }
        public float[] CornerRadii { get; private set; }
        public int StrokeWidth { get; private set; }
        public Color StrokeColor { get; private set; }
        public ShapeType Shape { get; private set; }

        public void SetColor(Color argb) => Color = argb;
        public void SetColor(int argb) => Color = new Color(argb);
        public void SetColors(int[] colors) => Colors = colors;
        public void SetCornerRadius(float radius) => CornerRadius = radius;
        public void SetCornerRadii(float[] radii) => CornerRadii = radii;
        public void SetStroke(int width, Color color) { StrokeWidth = width; StrokeColor = color; }
        public void SetStroke(int width, int color) => SetStroke(width, new Color(color));
        public void SetShape(ShapeType shape) => Shape = shape;
        public void SetOrientation(Orientation orientation) => GradientOrientation = orientation;
    }

    public partial class ShapeDrawable : Drawable
    {
        public ShapeDrawable() { }
        public ShapeDrawable(Shapes.Shape s) => Shape = s;
        public Shapes.Shape Shape { get; set; }
        public Paint Paint { get; } = new Paint();
    }

    public partial class StateListDrawable : Drawable
    {
        public void AddState(int[] stateSet, Drawable drawable) { }
    }

    public partial class LayerDrawable : Drawable
    {
        public LayerDrawable(Drawable[] layers) => Layers = layers;
        public Drawable[] Layers { get; }
    }

    public partial class AnimationDrawable : Drawable
    {
        public bool IsRunning { get; private set; }
        public void Start() => IsRunning = true;
        public void Stop() => IsRunning = false;
        public void AddFrame(Drawable frame, int duration) { }
        public bool OneShot { get; set; }
    }
}

namespace Android.Graphics.Drawables.Shapes
{
    public abstract partial class Shape : Java.Lang.Object { }

    public partial class OvalShape : Shape { }

    public partial class RectShape : Shape { }

    public partial class RoundRectShape : RectShape
    {
        public RoundRectShape(float[] outerRadii, RectF inset, float[] innerRadii) => OuterRadii = outerRadii;
        public float[] OuterRadii { get; }
    }
}
