using Android.Content;
using Android.Graphics;
using Xamarin.Forms.Platform.Android;
using ZendaNex.Droid.Common;

[assembly: Xamarin.Forms.ExportRenderer(typeof(ZendaNex.CircleDot), typeof(ZendaNex.Droid.Renderers.CircleDotRenderer))]

namespace ZendaNex.Droid.Renderers
{
    /// <summary>
    /// Renders a CircleDot as two filled ovals: a border-coloured oval the size of the view, with a
    /// smaller fill-coloured oval centred on it.
    /// </summary>
    public class CircleDotRenderer : ViewRenderer<CircleDot, Android.Views.View>
    {
        private Paint colorPaint;
        private Paint borderPaint;

        public CircleDotRenderer(Context context) : base(context)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (colorPaint != null)
                {
                    colorPaint.Dispose();
                    colorPaint = null;
                }

                if (borderPaint != null)
                {
                    borderPaint.Dispose();
                    borderPaint = null;
                }
            }

            base.Dispose(disposing);
        }

        protected override Android.Views.View CreateNativeControl()
        {
            return new Android.Views.View(Context);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<CircleDot> e)
        {
            base.OnElementChanged(e);

            // The native view and paints are created only on the first attach; a later element
            // change reuses them.
            if (e.OldElement == null && Control == null)
            {
                global::Android.Views.View view = CreateNativeControl();
                SetNativeControl(view);

                // Without this call the view would skip OnDraw and nothing would be drawn.
                SetWillNotDraw(false);

                borderPaint = new Paint(PaintFlags.AntiAlias);
                borderPaint.SetStyle(Paint.Style.Fill);

                colorPaint = new Paint(PaintFlags.AntiAlias);
                colorPaint.SetStyle(Paint.Style.Fill);

                // The paints must exist before these calls, since the update methods set their
                // colours directly.
                updateBorderColor();
                updateFillColor();

                Invalidate();
            }
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == CircleDot.BorderColorProperty.PropertyName)
            {
                updateBorderColor();
                Invalidate();
            }
            else if (e.PropertyName == CircleDot.FillColorProperty.PropertyName)
            {
                updateFillColor();
                Invalidate();
            }
        }

        private void updateBorderColor()
        {
            borderPaint.Color = Element.BorderColor.ToAndroid();
        }

        private void updateFillColor()
        {
            colorPaint.Color = Element.FillColor.ToAndroid();
        }

        protected override void OnDraw(Canvas canvas)
        {
            // The border oval is drawn first so that the fill oval paints over its centre, leaving
            // a ring of border colour around it.
            drawCircle(canvas, borderPaint, 1f);
            drawCircle(canvas, colorPaint, 1.5f);
        }

        private void drawCircle(Canvas canvas, Paint paint, float coef)
        {
            using (Rect rect = new Rect())
            {
                GetDrawingRect(rect);

                // The size is divided by coef and the oval is centred. For a 30-pixel view and
                // coef 1.5, the oval is 20 pixels with a 5-pixel offset, leaving a 5-pixel border.
                float xRadius = rect.Right / coef;
                float yRadius = rect.Bottom / coef;
                float xOffset = (rect.Right - xRadius) / 2f;
                float yOffset = (rect.Bottom - yRadius) / 2f;

                using (Path path = new Path())
                {
                    using (RectF rectf = new RectF(rect.Left + xOffset, rect.Top + yOffset, xRadius + xOffset, yRadius + yOffset))
                    {
                        path.AddOval(rectf, Path.Direction.Cw);
                    }

                    canvas.DrawPath(path, paint);
                }
            }
        }
    }
}
