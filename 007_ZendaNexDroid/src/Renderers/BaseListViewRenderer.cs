using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Java.Lang.Reflect;
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Droid.Common;
using Xamarin.Forms.Platform.Android;
using static Android.Views.View;

[assembly: Xamarin.Forms.ExportRenderer(typeof(ZendaNex.BaseListView), typeof(ZendaNex.Droid.Renderers.BaseListViewRenderer))]

namespace ZendaNex.Droid.Renderers
{
    /// <summary>
    /// List renderer that, on Android TV, lets the list take D-pad focus, highlights the selected
    /// row and remaps some remote keys.
    /// </summary>
    public class BaseListViewRenderer : ListViewRenderer, AdapterView.IOnItemSelectedListener, IOnKeyListener
    {
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
        private BaseListView element;
        private View lastSelectedItem;

        public BaseListViewRenderer(Context context) : base(context)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Control != null)
                {
                    // Listeners are removed before the element reference is dropped, so no later
                    // focus or key callback reaches a renderer whose element is null.
                    FocusManager.DetachListener(Control);
                    Control.SetOnKeyListener(null);
                    Control.OnItemSelectedListener = null;
                }

                lastSelectedItem = null;
                element = null;
            }

            base.Dispose(disposing);
        }

        protected override void OnElementChanged(global::Xamarin.Forms.Platform.Android.ElementChangedEventArgs<global::Xamarin.Forms.ListView> e)
        {
            base.OnElementChanged(e);

            // The cast throws if this renderer is attached to a plain ListView rather than a
            // BaseListView.
            element = (BaseListView)Element;

            refreshScrollbarFadingEnabled();
            FocusManager.OnElementChanged(Control, element);
            refreshDpadFocusData();
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == BaseListView.AllowDpadFocusProperty.PropertyName)
            {
                refreshDpadFocusData();
            }
            else if (e.PropertyName == BaseListView.ScrollbarFadingEnabledProperty.PropertyName)
            {
                refreshScrollbarFadingEnabled();
            }

            FocusManager.OnElementPropertyChanged(Control, element, e);
        }

        private void refreshScrollbarFadingEnabled()
        {
            Control.ScrollbarFadingEnabled = element.ScrollbarFadingEnabled;
        }

        private void refreshDpadFocusData()
        {
            // On other devices the focus and listener setup is left exactly as the base renderer
            // made it.
            if (deviceInfoService.IsAndroidTV)
            {
                Control.ItemsCanFocus = element.AllowDpadFocus;
                Control.Focusable = element.AllowDpadFocus;
                // Listeners are cleared first, so that turning AllowDpadFocus off leaves none
                // attached and turning it on twice attaches each only once.
                Control.OnItemSelectedListener = null;
                Control.SetOnKeyListener(null);

                if (element.AllowDpadFocus)
                {
                    // A transparent cache hint keeps the list from painting a solid colour behind
                    // rows while it scrolls.
                    Control.CacheColorHint = global::Xamarin.Forms.Color.Transparent.ToAndroid();
                    Control.SetSelector(ZendaNex.Droid.Common.Resource.Drawable.listviewfocusableselector);
                    Control.OnItemSelectedListener = this;
                    Control.SetOnKeyListener(this);

                    FocusManager.AttachListener(Control, element, hasFocus =>
                    {
                        if (!hasFocus)
                        {
                            clearLastSelectedItemBackground();
                        }
                    });
                }
            }
        }

        public void OnItemSelected(AdapterView parent, View view, int position, long id)
        {
            clearLastSelectedItemBackground();
            lastSelectedItem = view;

            try
            {
                // Only a row that is off screen by the 100 threshold triggers the private
                // arrowScroll call, which moves the list up to bring it back into view.
                if (lastSelectedItem != null && !FocusManager.IsViewOnScreen(lastSelectedItem, 100))
                {
                    // arrowScroll is not public, so it is looked up by reflection; when it is
                    // missing or fails, the exception is logged and selection goes on without
                    // scrolling.
                    Method method = Control.Class.GetDeclaredMethod("arrowScroll", Integer.Type);

                    if (method != null)
                    {
                        method.Accessible = true;
                        method.Invoke(Control, new Integer((int)FocusSearchDirection.Up));
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.Log($"ERROR: BaseListViewRenderer.OnItemSelected: {ex.Message}");
            }
        }

        public void OnNothingSelected(AdapterView parent)
        {
            clearLastSelectedItemBackground();
        }

        private void clearLastSelectedItemBackground()
        {
            if (lastSelectedItem != null)
            {
                lastSelectedItem.Background = new ColorDrawable(Android.Graphics.Color.Transparent);
            }
        }

        public bool OnKey(View v, Keycode keyCode, KeyEvent e)
        {
            if (e.Action == KeyEventActions.Down)
            {
                // DpadRight is turned into a full DpadCenter press, down and then up, so the
                // selected row is activated as if the centre key had been pressed.
                if (element.SupportDpadRightAsDpadCenter && keyCode == Keycode.DpadRight)
                {
                    using (KeyEvent eventDown = new KeyEvent(100, 100, KeyEventActions.Down, Keycode.DpadCenter, 0))
                    {
                        Control.OnKeyDown(Keycode.DpadCenter, eventDown);
                    }

                    using (KeyEvent eventUp = new KeyEvent(100, 100, KeyEventActions.Up, Keycode.DpadCenter, 0))
                    {
                        Control.OnKeyDown(Keycode.DpadCenter, eventUp);
                    }

                    // Returning true consumes the right key, so focus never moves sideways out of
                    // the list.
                    return true;
                }

                // A BackButtonID of -1 or below turns this off; otherwise Back moves focus to that
                // view, not leaving the screen.
                if (keyCode == Keycode.Back && element.BackButtonID > -1)
                {
                    try
                    {
                        View activity = v.RootView.FindViewById(Android.Resource.Id.Content);
                        View view = activity?.FindViewById(element.BackButtonID);

                        if (view != null)
                        {
                            view.RequestFocus();
                            return true;
                        }
                    }
                    catch
                    {
                    }
                }
            }

            return false;
        }
    }
}
