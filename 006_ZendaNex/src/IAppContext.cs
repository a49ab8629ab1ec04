/*
 * Exposes app focus and context menu closing, plus an ActionDone event paired with
 * RaiseActionDone.
 */
using System;

namespace ZendaNex
{
    public interface IAppContext
    {
        event EventHandler ActionDone;
        bool IsAppFocused { get; }

        void CloseContextMenu();
        void RaiseActionDone(object sender, EventArgs args);
    }
}
