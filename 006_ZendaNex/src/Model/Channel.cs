namespace ZendaNex.Model
{
    /// <summary>
    /// A channel (content provider) at the top of the content tree, as the content server lists
    /// it. IsAvailable is false for a channel that cannot be browsed now; IsRecordable tells
    /// whether its videos can be recorded.
    /// </summary>
    public class Channel : ContentItemEx
    {
        private bool isAvailable = true;
        private bool isRecordable;

        public override bool IsChannel => true;

        public bool IsAvailable
        {
            get { return isAvailable; }
            set { SetField(ref isAvailable, value); }
        }

        public bool IsRecordable
        {
            get { return isRecordable; }
            set { SetField(ref isRecordable, value); }
        }
    }
}
