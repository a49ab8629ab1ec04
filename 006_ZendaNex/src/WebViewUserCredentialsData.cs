/*
 * Pairs the username and password form-field data for a web view.
 */
namespace ZendaNex
{
	public class WebViewUserCredentialsData
	{
		public WebViewFormFieldData Username { get; set; }

		public WebViewFormFieldData Password { get; set; }
	}
}
