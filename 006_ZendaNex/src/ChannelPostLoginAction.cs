/*
 * Bundles a channel ID, a data string and an action type into one object.
 */
namespace ZendaNex
{
    public class ChannelPostLoginAction
    {
        /// <summary>
        /// The setters are private and only the constructor assigns them, so an instance cannot
        /// change after it is created.
        /// </summary>
        public string ChannelID { get; private set; }
        public string Data { get; private set; }
        public ChannelPostLoginActionType ActionType { get; private set; }

        public ChannelPostLoginAction(string channelID, string data, ChannelPostLoginActionType actionType)
        {
            this.ChannelID = channelID;
            this.Data = data;
            this.ActionType = actionType;
        }
    }
}
