/*
 * Ad skipping is Manual (zero, the default) or Automatic.
 */
namespace ZendaNex.Model
{
	public enum AdSkipMode
	{
		Manual = 0,
		Automatic
	}
}
