using Xamarin.Forms;

namespace ZendaNex
{
    public partial class Queue : SlidingContentView
    {
        /// <summary>
        /// The queue list's rows come from LoadQueueItemTemplate (built in code, with the move and
        /// delete actions).
        /// </summary>
        public Queue()
        {
            InitializeComponent();
            queueList.ItemTemplate = new DataTemplate(LoadQueueItemTemplate);
        }
    }
}
