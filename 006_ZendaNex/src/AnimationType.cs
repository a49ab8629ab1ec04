/*
 * Three animation directions, the last running start to end and back.
 */
namespace ZendaNex
{
    public enum AnimationType
    {
        StartToEnd = 0,
        EndToStart = 1,
        StartToEndToStart = 2
    }
}
