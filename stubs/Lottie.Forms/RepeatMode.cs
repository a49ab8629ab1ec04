// Stand-in for Lottie.Forms.RepeatMode: how an animation starts again when it ends.
namespace Lottie.Forms
{
    public enum RepeatMode
    {
        Restart,
        Reverse
    }
}
