/*
 * Android renderer that paints a two-color linear gradient over the whole view, on top of whatever
 * the base dispatch draws. OnElementChanged creates the Paint. Changes to the colors or the
 * orientation trigger a redraw. Dispose releases the native Paint and RectF.
 */
using System;
using Android.Content;
using Android.Graphics;
using ZendaNex.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using View = Android.Views.View;

namespace ZendaNex.Droid.Renderers
{
	public class GradientContentViewRenderer : ViewRenderer<GradientContentView, View>
	{
        /// <summary>
        /// Created once in OnElementChanged and reused for every draw, with a new shader set each
        /// time.
        /// </summary>
        private Paint paint;
        /// <summary>
        /// Replaced on every draw, and the previous instance is disposed first.
        /// </summary>
        private RectF rect;

        public GradientContentViewRenderer(Context context) : base(context) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (paint != null)
                {
                    paint.Dispose();
                    paint = null;
                }

                if (rect != null)
                {
                    rect.Dispose();
                    rect = null;
                }

            }

            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<GradientContentView> e)
        {
            base.OnElementChanged(e);

            // The Paint is created only on first attachment; a later element swap keeps the
            // existing one.
            if (e.OldElement == null)
            {
                paint = new Paint() { Dither = true, };
                rect = new RectF();
            }


            this.Invalidate();
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Only these three properties affect the drawing, so any other change skips the
            // redraw.
            if (e.PropertyName == GradientContentView.StartColorProperty.PropertyName ||
               e.PropertyName == GradientContentView.EndColorProperty.PropertyName ||
               e.PropertyName == GradientContentView.OrientationProperty.PropertyName)
            {
                this.Invalidate();
            }
        }

        protected override void DispatchDraw(Canvas canvas)
        {
            base.DispatchDraw(canvas);

            // Horizontal runs left to right along the vertical middle, and vertical runs top to
            // bottom along the horizontal middle. Width and Height are ints, so the halves are
            // truncated. Example: a 200x101 horizontal view uses (0,50) to (200,50).
            float x0 = 0, y0, x1, y1;

            if (Element.Orientation == GradientOrientation.Horizontal)
            {
                x0 = 0; x1 = this.Width;
                y0 = y1 = this.Height / 2;
            }
            else
            {
                x0 = x1 = this.Width / 2;
                y0 = 0; y1 = this.Height;
            }

            try
            {
                // A new shader is built for each draw, with the end colors clamped beyond the
                // line, and it is disposed after the rectangle is drawn.
                using (var shader = new LinearGradient(x0, y0, x1, y1, Element.StartColor.ToAndroid(), Element.EndColor.ToAndroid(), Shader.TileMode.Clamp))
                {
                    paint.SetShader(shader);

                    if (rect != null)
                    {
                        rect.Dispose();
                        rect = null;
                    }
                    canvas.DrawRect(rect = new RectF(0, 0, this.Width, this.Height), paint);
                }
            }
            catch (Exception ex)
            {
                // Drawing errors are logged rather than thrown, so the frame keeps what the base
                // drew.
                Logger.Log("ERROR: GradientContentViewRenderer.DispatchDraw: " + ex.Message);
            }
        }
    }
}
