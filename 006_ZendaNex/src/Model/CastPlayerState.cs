namespace ZendaNex.Model
{
	// Order is important!!!
	public enum CastPlayerState
	{
		/// <summary>
		/// Values run from 0 to 8 in order, so inserting a member shifts every later number.
		/// </summary>
		Unknown = 0,
		Idle,
		Playing,
		Paused,
		Buffering,
		Loading,
		ErrorCodecNotSupported,
		Preparing,
		Seeking
	}
}
