/*
 * Identifies the dialog by its Type, not by an instance, for both ShowHidden and Hide.
 */
using System;

namespace ZendaNex
{
    public interface IPopupServiceController
    {
        void ShowHidden(Type dialogType);
        void Hide(Type dialogType);
    }
}
