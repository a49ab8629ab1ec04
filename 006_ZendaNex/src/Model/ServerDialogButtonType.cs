namespace ZendaNex.Model
{
    /// <summary>
    /// What a server dialog's button does; the JSON names the member. Link opens the URL in its
    /// data in the browser, LinkWebView in the app's web view (the NoClose kinds keep the dialog
    /// open), BuyPID buys the product named in its data.
    /// </summary>
    public enum ServerDialogButtonType
    {
        Cancel = 0,
        Link,
        LinkNoClose,
        LinkWebView,
        LinkWebViewNoClose,
        BuyPID
    }
}
