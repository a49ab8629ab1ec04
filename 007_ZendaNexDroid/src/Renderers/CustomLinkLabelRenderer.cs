/*
 * Specialises the extended label so that its items become links. Items with a UrlText are keyed by
 * that text, and each matched piece gets a clickable span carrying the item's URL, underline, bold
 * and colour settings. Unmatched text gets a span with no URL. Clicking a span with an absolute
 * URL logs an analytics event and opens the URL through the device-info service. Clicking a span
 * without a valid URL runs tap commands found on the label and its ancestors instead. Changes to
 * an item's URL text, URL or link colour rebuild the text.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ZendaNex.CustomLinkLabel), typeof(ZendaNex.Droid.Renderers.CustomLinkLabelRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class CustomLinkLabelRenderer : CustomExtendedLabelRenderer
    {
        public CustomLinkLabelRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// The base handles underline and bold changes; the link-specific properties also trigger a
        /// rebuild here.
        /// </summary>
        protected override void item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.item_PropertyChanged(sender, e);

            if (e.PropertyName == CustomLinkLabelData.UrlTextProperty.PropertyName ||
                e.PropertyName == CustomLinkLabelData.UrlProperty.PropertyName ||
                e.PropertyName == CustomLinkLabelData.LinkColorProperty.PropertyName)
            {
                updateStyles();
            }
        }

        protected override ClickableSpan GetSpan(CustomLabelData data)
        {
            var item = data as CustomLinkLabelData;
            if (item != null)
            {
                // The link colour is the item's LinkColor unless that is Transparent, in which
                // case the label's TextColor is used.
                return new CustomLinkLabelClickableSpan(item.Url, Element, data.Underlined, data.Bolded, item.LinkColor != Xamarin.Forms.Color.Transparent ? item.LinkColor.ToAndroid() : Element.TextColor.ToAndroid());
            }
            // Items that are not link items get the base span, which is null, so they do not count
            // as found.
            return base.GetSpan(data);
        }

        protected override ClickableSpan GetSpan()
        {
            // The default span has an empty URL and no underline or bold, so clicking plain text
            // falls through to the tap-gesture path in OnClick.
            return new CustomLinkLabelClickableSpan(string.Empty, Element, false, false, Element.TextColor.ToAndroid());
        }

        protected override System.Collections.Generic.Dictionary<string, CustomLabelData> GetitemsDictionary(System.Collections.Generic.IList<CustomLabelData> items)
        {
            var itemsDictionary = new System.Collections.Generic.Dictionary<string, CustomLabelData>();

            if (items != null)
            {
                foreach (var item in items)
                {
                    // Removing the handler before adding it keeps exactly one subscription per
                    // item, however often the dictionary is rebuilt.
                    item.PropertyChanged -= item_PropertyChanged;
                    item.PropertyChanged += item_PropertyChanged;

                    var li = ((BindableObject)item) as CustomLinkLabelData;
                    // Items without link data, or with a blank UrlText, are still subscribed but
                    // are left out of the dictionary.
                    if (li != null && !string.IsNullOrWhiteSpace(li.UrlText) && !itemsDictionary.ContainsKey(li.UrlText))
                    {
                        // Items are keyed by UrlText; for a repeated text the first item is kept.
                        itemsDictionary.Add(li.UrlText, li);
                    }
                }
            }

            return itemsDictionary;
        }

        /// <summary>
        /// Clickable span that either opens its URL or forwards the click to tap commands of the
        /// view chain. It draws with its own colour, underline and bold settings.
        /// </summary>
        class CustomLinkLabelClickableSpan : ClickableSpan
        {
            private string mUrl;
            private Xamarin.Forms.View mView;
            private bool mUnderlined, mBolded;
            /// <summary>
            /// Both services are resolved from Host.Services when each span is created.
            /// GetRequiredService throws if a service is not registered, which would fail span
            /// creation.
            /// </summary>
            readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
            readonly IAnalyticsEventTracker analyticsEventTrackerService = Host.Services.GetRequiredService<IAnalyticsEventTracker>();
            private Android.Graphics.Color mColor = Android.Graphics.Color.Black;

            public CustomLinkLabelClickableSpan(string aUrl, Xamarin.Forms.View aView, bool aUnderlined, bool aBolded, Android.Graphics.Color aColor)
            {
                mUrl = aUrl;
                mView = aView;
                mUnderlined = aUnderlined;
                mBolded = aBolded;
                mColor = aColor;
            }

            public async override void OnClick(Android.Views.View widget)
            {
                // The URL must be non-blank and parse as an absolute URI; anything else takes the
                // gesture path below.
                if (!string.IsNullOrWhiteSpace(mUrl) && Uri.TryCreate(mUrl, UriKind.Absolute, out var uri))
                {
                    try
                    {
                        var eventName = Analytics.GetEventName(mView);
                        if (!string.IsNullOrEmpty(eventName))
                        {
                            analyticsEventTrackerService.LogCustomEvent(eventName);
                        }

                        // The absolute form of the parsed URI is opened. Any exception from
                        // analytics or opening is logged, not thrown.
                        await deviceInfoService.OpenUrlAsync(uri.AbsoluteUri).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        Logger.Log("ERROR: CustomLinkLabelClickableSpan.OnClick: " +ex.Message);
                    }
                }
                else
                {
                    // Walks from the label up through its parent views. In each view, the first
                    // tap recognizer whose command can execute is run.
                    var view = mView;
                    while (view != null)
                    {
                        if (view.GestureRecognizers != null && view.GestureRecognizers.Count > 0)
                        {
                            foreach (var gestureRecognizer in view.GestureRecognizers)
                            {
                                var tap = gestureRecognizer as TapGestureRecognizer;
                                if (tap?.Command != null)
                                {
                                    if (tap.Command.CanExecute(tap.CommandParameter))
                                    {
                                        tap.Command.Execute(tap.CommandParameter);
                                        // break ends only the scan of this view's recognizers. The
                                        // walk still moves up, so each ancestor can run one
                                        // command of its own.
                                        break;
                                    }
                                }
                            }
                        }

                        view = view.Parent as Xamarin.Forms.View;
                    }
                }
            }

            public override void UpdateDrawState(TextPaint ds)
            {
                // The base sets link colour and underline first. The span's own bold, underline
                // and colour values then override them.
                base.UpdateDrawState(ds);
                ds.FakeBoldText = this.mBolded;
                ds.UnderlineText = this.mUnderlined;
                ds.Color = this.mColor;
            }
        }
    }
}
