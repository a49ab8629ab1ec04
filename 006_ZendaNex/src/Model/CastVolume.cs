namespace ZendaNex.Model
{
    /// <summary>
    /// The cast device's volume (0 to 1) and mute state.
    /// </summary>
    public class CastVolume
    {
        public CastVolume(float volume, bool isMuted)
        {
            Volume = volume;
            IsMuted = isMuted;
        }

        public float Volume { get; }

        public bool IsMuted { get; }
    }
}
