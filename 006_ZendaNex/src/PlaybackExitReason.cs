/*
 * Why playback stopped: ended, error or exited, with Ended at zero.
 */
namespace ZendaNex
{
	public enum PlaybackExitReason
   {
      Ended,
      Error,
      Exited
   }
}
