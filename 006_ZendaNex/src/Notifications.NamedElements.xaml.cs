namespace ZendaNex
{
    public partial class Notifications : SlidingContentView
    {
        /// <summary>
        /// The named elements InitializeComponent (built in code) creates.
        /// </summary>
        private Notifications notifications;
        private CustomListView notificationsItemsView;
    }
}
