using System;
using System.Threading.Tasks;

namespace ZendaNex
{
    /// <summary>
    /// One popup request sent to the platform through MessagingCenter: the popup (or, to close
    /// popups of a kind, its Type), and the result the platform sets when it is done.
    /// </summary>
    public class PopupArguments
    {
        readonly TaskCompletionSource<bool> result = new TaskCompletionSource<bool>();

        public PopupArguments(PopupBase popup)
        {
            Popup = popup;
            Type = popup?.GetType();
        }

        public PopupArguments(Type type)
        {
            Type = type;
        }

        public PopupBase Popup { get; }

        public Type Type { get; }

        public Task<bool> Result => result.Task;

        /// <summary>
        /// Later calls do nothing.
        /// </summary>
        public void SetResult(bool value)
        {
            result.TrySetResult(value);
        }
    }
}
