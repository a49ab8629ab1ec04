/*
 * Account settings sections, with None at zero followed by seven named views.
 */
namespace ZendaNex.Model
{
	public enum AccountSettingsView
	{
		None = 0,
		Channels,
		Downloads,
		VideoQuality,
		Subscription,
		Messages,
		AdSkip,
		RemoteSettings
	}
}
