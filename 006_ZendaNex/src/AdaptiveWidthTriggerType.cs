/*
 * Defines two adaptive-width trigger kinds: Smaller and Larger.
 */
namespace ZendaNex
{
	public enum AdaptiveWidthTriggerType
	{
		Smaller,
		Larger
	}
}
