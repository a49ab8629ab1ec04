namespace ZendaNex
{
    /// <summary>
    /// Distinguishes disconnecting from a device from stopping casting.
    /// </summary>
    public enum EndSessionType
    {
        Disconnect = 0,
        StopCasting = 1
    }

}
