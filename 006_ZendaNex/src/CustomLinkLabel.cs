using System;
using System.ComponentModel;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A label with links (CustomLinkLabelData items). The platform renderer makes each link's
    /// words clickable; a tap on the label opens the first link.
    /// </summary>
    [DesignTimeVisible(true)]
    public class CustomLinkLabel : CustomExtendedLabel
    {
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        public CustomLinkLabel()
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += async (s, e) =>
            {
                var link = Items?.OfType<CustomLinkLabelData>().FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.Url));
                if (link != null && Uri.TryCreate(link.Url, UriKind.Absolute, out var uri))
                {
                    await deviceInfoService.OpenUrlAsync(uri.AbsoluteUri).ConfigureAwait(false);
                }
            };
            GestureRecognizers.Add(tap);
        }
    }
}
