/*
 * Shows a Forms activity indicator as a native ImageView that spins while running. When the
 * element attaches, its image is loaded first and then the animation state is applied. Later,
 * IsRunning changes only start or stop the spin, and ImageSource changes only reload the bitmap.
 * Each image update ends by telling Forms that the native size changed, so layout can re-measure
 * the view.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ZendaNex.CustomActivityIndicator), typeof(ZendaNex.Droid.Renderers.CustomActivityIndicatorRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class CustomActivityIndicatorRenderer : ViewRenderer<CustomActivityIndicator, ImageView>
    {
        public CustomActivityIndicatorRenderer(Context context) : base(context)
        {
        }

        protected override ImageView CreateNativeControl()
        {
            return new ImageView(Context);
        }

        protected override async void OnElementChanged(ElementChangedEventArgs<CustomActivityIndicator> e)
        {
            base.OnElementChanged(e);

            // The ImageView is created only on first attach. When the element is swapped, the
            // existing control is kept.
            if (e.OldElement == null && Control == null)
                SetNativeControl(CreateNativeControl());

            if (Element == null || Control == null)
                return;

            // ConfigureAwait(true) resumes on the UI thread, which updateAnimation needs because
            // it touches the native control.
            await updateImageSource().ConfigureAwait(true);

            updateAnimation();
        }

        protected override async void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (Element == null || Control == null)
                return;

            if (e.PropertyName == ActivityIndicator.IsRunningProperty.PropertyName)
                updateAnimation();
            else if (e.PropertyName == CustomActivityIndicator.ImageSourceProperty.PropertyName)
                await updateImageSource().ConfigureAwait(true);
        }

        void updateAnimation()
        {
            if (Element.IsRunning)
                startAnimation();
            else
                stopAnimation();
        }

        /// <summary>
        /// Loads the element's image as a platform bitmap and puts it into the ImageView. If
        /// loading throws, the error is dropped and the previous image stays. A null source clears
        /// the image.
        /// </summary>
        async Task updateImageSource()
        {
            if (Element.ImageSource != null)
            {
                try
                {
                    using (var image = await ImageTools.GetPlatformBitmapAsync(Element.ImageSource, Context).ConfigureAwait(true))
                       Control?.SetImageBitmap(image);
                }
                catch { }
            }
            else
            {
                Control.SetImageBitmap(null);
            }

            ((IVisualElementController)Element)?.NativeSizeChanged();
        }

        private void startAnimation()
        {
            // Rotates a full turn about the view's centre (pivot 0.5, 0.5 of its own size) every
            // 1000 ms. The repeat count is int.MaxValue, so it keeps spinning until stopAnimation
            // clears it.
            using (var animation = new RotateAnimation(0, 360, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f)
            {
                Duration = 1000,
                RepeatMode = RepeatMode.Restart,
                RepeatCount = int.MaxValue
            })
            {
                Control.StartAnimation(animation);
            }
        }

        void stopAnimation()
        {
            Control.ClearAnimation();
        }
    }
}
