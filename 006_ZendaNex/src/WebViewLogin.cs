/*
 * Handler signatures for web-view navigated and navigating events that take Cookie event args.
 */
namespace ZendaNex
{
    public delegate void WebViewNavigatedEventHandler(object sender, CookieNavigatedEventArgs args);

    public delegate void WebViewNavigatingEventHandler(object sender, CookieNavigationEventArgs args);
}
