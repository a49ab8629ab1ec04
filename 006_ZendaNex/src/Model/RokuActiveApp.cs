namespace ZendaNex.Model
{
    /// <summary>
    /// The app a Roku device shows now, as its query/active-app answer names it.
    /// </summary>
    public class RokuActiveApp
    {
        public string ID { get; set; }

        public string Name { get; set; }
    }
}
