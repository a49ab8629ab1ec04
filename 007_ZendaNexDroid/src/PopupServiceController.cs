/*
 * Passes hide and show-hidden requests for a dialog type on to the shared PopupService instance.
 */
using System;

namespace ZendaNex.Droid
{
    public class PopupServiceController : IPopupServiceController
    {
        public void Hide(Type dialogType)
        {
            PopupService.Instance.Hide(dialogType);
        }

        public void ShowHidden(Type dialogType)
        {
            PopupService.Instance.ShowHidden(dialogType);
        }
    }
}
