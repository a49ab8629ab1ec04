/*
 * Passes touch down, move and up from the native slider to the CustomSlider element through its
 * raise calls. It subscribes when the renderer first gets an element and unsubscribes on dispose.
 */
using Android.Content;
using Android.Views;
using ZendaNex.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(CustomSlider), typeof(CustomSliderRenderer))]

namespace ZendaNex.Droid.Renderers
{
	public class CustomSliderRenderer : SliderRenderer
	{
		private CustomSlider element;

		public CustomSliderRenderer(Context context) : base(context)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (Control != null)
				{
					Control.Touch -= touch;
				}
				element = null;
			}
			base.Dispose(disposing);
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Slider> e)
		{
			base.OnElementChanged(e);
			element = (CustomSlider)Element;
			// Subscribing only when there was no previous element keeps a single Touch handler
			// when the element is swapped.
			if (e.OldElement == null)
			{
				Control.Touch += touch;
			}
		}

		private void touch(object sender, Android.Views.View.TouchEventArgs e)
		{
            switch (e.Event.Action)
            {
                case MotionEventActions.Down:
                    element.RaiseTouchDown();
                    break;
                case MotionEventActions.Move:
                    element.RaiseTouchDrag();
                    // Move and up set Handled to false so the native slider still processes the
                    // drag and the release; down leaves Handled as it is.
                    e.Handled = false;
                    break;
                case MotionEventActions.Up:
                    element.RaiseTouchUp();
                    e.Handled = false;
                    break;
                default:
                    break;
            }
        }
	}
}
