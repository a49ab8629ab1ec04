namespace ZendaNex
{
    public partial class Discover : SlidingContentView
    {
    }
}
