/*
 * Reasons a cast session ends; None is 4, so a default zero value means Disconnect.
 */
namespace ZendaNex
{
    public enum EndSessionType
    {
        Disconnect = 0,
        StopCasting = 1,
        StartingNewSession = 2,
        EndButton = 3,
        None = 4
    }

}
