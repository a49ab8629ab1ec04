/*
 * Adds only registration for the RoundButton element type; all drawing and behaviour come from
 * BaseButtonRenderer.
 */
using Android.Content;
using Android.Runtime;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(ZendaNex.RoundButton), typeof(ZendaNex.Droid.Renderers.RoundButtonRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class RoundButtonRenderer : BaseButtonRenderer
    {
        public RoundButtonRenderer(Context context) : base(context)
        {
        }
    }
}
