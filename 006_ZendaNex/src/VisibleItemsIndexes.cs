namespace ZendaNex
{
    /// <summary>
    /// The indexes of the first and last items a row shows on screen.
    /// </summary>
    public class VisibleItemsIndexes
    {
        public int First { get; set; }

        public int Last { get; set; }
    }
}
