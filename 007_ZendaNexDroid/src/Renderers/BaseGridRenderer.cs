/*
 * Renders BaseGrid through the renderer's own view and adds Android TV focus handling to it. With
 * AllowDpadFocus on a TV, the view is focusable, takes focus on the element's FocusRequest event,
 * and turns a selection key press into a tap on the grid's first gesture recognizer after 100 ms.
 * The typed Element property is used directly instead of a cached field. FocusManager is notified
 * of element and property changes and is attached and detached around the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Content;
using Android.Widget;
using Android.Views;
using static Android.Views.View;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Microsoft.Extensions.DependencyInjection;

[assembly: ExportRenderer(typeof(ZendaNex.BaseGrid), typeof(ZendaNex.Droid.Renderers.BaseGridRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class BaseGridRenderer : ViewRenderer<BaseGrid, GridView>, IOnKeyListener
    {
        readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        public BaseGridRenderer(Context context) : base(context) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Focus wiring lives on this renderer view, so cleanup targets it as well.
                FocusManager.DetachListener(this);
                SetOnKeyListener(null);

                // Element may already be null here; the FocusRequest handler is only removed when
                // there is one.
                if (Element != null)
                    Element.FocusRequest -= focusRequest;
            }

            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<BaseGrid> e)
        {
            base.OnElementChanged(e);

            var oldElement = e.OldElement;
            // The replaced element is unhooked so it no longer moves focus to this view.
            if (oldElement != null)
                oldElement.FocusRequest -= focusRequest;

            FocusManager.OnElementChanged(this, Element);

            refreshDpadFocusData();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == BaseGrid.AllowDpadFocusProperty.PropertyName)
                refreshDpadFocusData();

            FocusManager.OnElementPropertyChanged(this, Element, e);
        }

        void refreshDpadFocusData()
        {
            if (deviceInfoService.IsAndroidTV)
            {
                Focusable = Element.AllowDpadFocus;

                // Clearing before re-adding keeps one FocusRequest handler and one key listener no
                // matter how often AllowDpadFocus changes.
                Element.FocusRequest -= focusRequest;
                SetOnKeyListener(null);

                if (Element.AllowDpadFocus)
                {
                    Element.FocusRequest += focusRequest;
                    SetOnKeyListener(this);

                    FocusManager.AttachListener(this, Element);
                }
            }
        }

        void focusRequest(object sender, EventArgs e)
        {
            RequestFocus();
        }

        public bool OnKey(global::Android.Views.View v, Keycode keyCode, KeyEvent e)
        {
            if (v == this &&
                e.Action == KeyEventActions.Down &&
                FocusManager.IsSelectionKeycode(keyCode))
            {
                // The list is captured now, but Element is checked again inside the delayed action
                // because the renderer may lose it during the delay. Only the first recognizer is
                // used, and only if it is a TapGestureRecognizer: a grid whose first recognizer is
                // a swipe gets no tap, even with a tap second.
                IList<IGestureRecognizer> gestureRecognizers = Element.GestureRecognizers;
                if (gestureRecognizers != null && gestureRecognizers.Count > 0)
                {
                    v.PostDelayed(() =>
                    {
                        try
                        {
                            if (Element != null)
                                (gestureRecognizers[0] as TapGestureRecognizer)?.SendTapped(Element);
                        }
                        catch { }
                    }, 100);
                }
            }
            // Always false, so the key also continues through normal processing.
            return false;
        }
    }
}
