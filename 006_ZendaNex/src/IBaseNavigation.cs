/*
 * Directional D-pad focus contract: the NextFocus properties and ID are int identifiers,
 * RequestFocus takes a timeout defaulting to 1000, and DpadFocusChanged carries a bool focus flag.
 */
using System;

namespace ZendaNex
{
    public interface IBaseNavigation
    {
        event EventHandler<bool> DpadFocusChanged;

        int NextFocusDown { get; set; }
        int NextFocusUp { get; set; }
        int NextFocusRight { get; set; }
        int NextFocusLeft { get; set; }
        int ID { get; set; }
        bool IsDpadFocused { get; set; }
        bool AllowDpadFocus { get; set; }

        void RequestFocus(int timeout = 1000);
        void RaiseDpadFocusChanged(bool hasFocus);
    }
}
