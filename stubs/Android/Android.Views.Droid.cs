// Stand-in for the Android.Views members the head's list renderer calls: a key event made with its
// times and repeat count.
namespace Android.Views
{
    public partial class KeyEvent
    {
        public KeyEvent(long downTime, long eventTime, KeyEventActions action, Keycode code, int repeat) : this(action, code)
        {
            EventTime = eventTime;
            RepeatCount = repeat;
        }
    }
}
