/*
 * Gives a BaseFrame Android TV focus behaviour on the renderer's own view, which is the native
 * frame. When AllowDpadFocus is set on a TV, the view becomes focusable, takes focus whenever the
 * element raises FocusRequest, and raises the element's KeyEnter shortly after a selection key is
 * pressed. FocusManager is kept informed of element and property changes and is attached to this
 * view. Disposal and element replacement unhook the element's FocusRequest handler.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms.Platform.Android;
using ZendaNex.Droid.Renderers;
using Android.Views;
using static Android.Views.View;
using Xamarin.Forms;
using Microsoft.Extensions.DependencyInjection;

[assembly: ExportRenderer(typeof(ZendaNex.BaseFrame), typeof(ZendaNex.Droid.Renderers.BaseFrameRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class BaseFrameRenderer : FrameRenderer, IOnKeyListener
    {
        BaseFrame element;
        readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        public BaseFrameRenderer(Android.Content.Context context) : base(context) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The frame is its own native view, so listener and key handler are removed from
                // this renderer rather than from a child control.
                FocusManager.DetachListener(this);
                SetOnKeyListener(null);

                if (element != null)
                {
                    element.FocusRequest -= focusRequest;
                    element = null;
                }
            }

            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Frame> e)
        {
            base.OnElementChanged(e);
            element = (BaseFrame)Element;

            // The replaced element is unhooked so it can no longer pull focus to this view.
            var oldElement = (BaseFrame)e.OldElement;
            if (oldElement != null)
                oldElement.FocusRequest -= focusRequest;

            FocusManager.OnElementChanged(this, element);

            refreshDpadFocusData();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == BaseFrame.AllowDpadFocusProperty.PropertyName)
                refreshDpadFocusData();

            FocusManager.OnElementPropertyChanged(this, element, e);
        }

        void refreshDpadFocusData()
        {
            if (deviceInfoService.IsAndroidTV)
            {
                Focusable = element.AllowDpadFocus;

                // Unsubscribing first lets this run on every AllowDpadFocus change without adding
                // the handler twice.
                element.FocusRequest -= focusRequest;
                SetOnKeyListener(null);

                if (element.AllowDpadFocus)
                {
                    element.FocusRequest += focusRequest;
                    SetOnKeyListener(this);

                    FocusManager.AttachListener(this, element);
                }
            }
        }

        void focusRequest(object sender, EventArgs e)
        {
            RequestFocus();
        }

        public bool OnKey(global::Android.Views.View v, Keycode keyCode, KeyEvent e)
        {
            // Acts only on a key-down of a key FocusManager counts as selection on this view.
            // KeyEnter is raised 100 ms later through the view's message queue. By then the
            // element may be null after disposal, and any exception from its handlers is
            // swallowed. Returning false still lets normal key processing see the key.
            if (v == this && FocusManager.IsSelectionKeycode(keyCode) && e.Action == KeyEventActions.Down)
            {
                PostDelayed(() =>
                {
                    try
                    {
                        element?.RaiseKeyEnter();
                    }
                    catch { }
                }, 100);
            }

            return false;
        }
    }
}
