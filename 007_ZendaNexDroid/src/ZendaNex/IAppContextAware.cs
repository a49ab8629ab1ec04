namespace ZendaNex
{
    /// <summary>
    /// An activity that keeps a context (action) menu open and can close it when asked.
    /// </summary>
    public interface IAppContextAware
    {
        void CloseLastContextMenu();
    }
}
