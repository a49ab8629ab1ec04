namespace ZendaNex.Droid
{
    /// <summary>
    /// Which amount DeviceInfo adds up over storage paths: the space free for the app (else the total).
    /// </summary>
    public enum SpaceType
    {
        FreeSpace,
    }
}
