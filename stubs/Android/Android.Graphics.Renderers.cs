// Stand-in for the Android.Graphics members the Forms renderers call: ovals in a path, fake bold text.
namespace Android.Graphics
{
    public partial class Path
    {
        public void AddOval(RectF oval, Direction dir) => include(oval);
    }

    public partial class Paint
    {
        public bool FakeBoldText { get; set; }
    }
}
