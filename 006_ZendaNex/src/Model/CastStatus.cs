namespace ZendaNex.Model
{
    /// <summary>
    /// Where the cast player is (seconds) and in which state.
    /// </summary>
    public class CastStatus
    {
        public CastStatus(double position, double duration, CastPlayerState playerState)
        {
            Position = position;
            Duration = duration;
            PlayerState = playerState;
        }

        public double Position { get; }

        public double Duration { get; }

        public CastPlayerState PlayerState { get; }
    }
}
