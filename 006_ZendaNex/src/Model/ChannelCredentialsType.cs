/*
 * Login forms a channel may require, numbered 0 through 8 in declaration order with Anonymous at
 * zero.
 */
namespace ZendaNex.Model
{
	public enum ChannelCredentialsType
	{
		Anonymous = 0,
		UsernamePasswordOptional,
		UsernamePassword,
		UsernamePasswordServiceProvider,
		ServiceProvider,
        ZipCode,
		UsernamePasswordPin,
		SettingsCollection,
        UsernamePasswordServiceProviderOptional
	}
}
