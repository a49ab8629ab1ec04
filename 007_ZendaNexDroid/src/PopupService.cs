/*
 * Drives popups from MessagingCenter messages sent by pages. Init subscribes the shared Instance
 * to five message names, and Term unsubscribes them. Each shown popup gets a PopupDialogContainer,
 * which stays in the static OpenDialogs list until its Closed event removes it. Open, Close and
 * the close-all handlers report their outcome through SetResult on the arguments.
 */
using System;
using System.Collections.Generic;
using ZendaNex;
using ZendaNex.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace ZendaNex.Droid
{
    class PopupService
    {
        public static List<PopupDialogContainer> OpenDialogs { get; } = new List<PopupDialogContainer>();

        public static PopupService Instance { get; } = new PopupService();

        public static void Init()
        {
            MessagingCenter.Subscribe<Page, PopupArguments>(Instance, "ZendaNex.DisplayPopup", Instance.Show);
            MessagingCenter.Subscribe<Page, PopupArguments>(Instance, "ZendaNex.OpenPopup", Instance.Open);
            MessagingCenter.Subscribe<Page, PopupArguments>(Instance, "ZendaNex.ClosePopup", Instance.Close);
            MessagingCenter.Subscribe<Page, PopupArguments>(Instance, "ZendaNex.CloseAllPopups", Instance.CloseAll);
            MessagingCenter.Subscribe<Page, PopupArguments>(Instance, "ZendaNex.CloseAllPopupsOfType", Instance.CloseAllOfType);
        }

        public static void Term()
        {
            MessagingCenter.Unsubscribe<Page, PopupArguments>(Instance, "ZendaNex.CloseAllPopupsOfType");
            MessagingCenter.Unsubscribe<Page, PopupArguments>(Instance, "ZendaNex.CloseAllPopups");
            MessagingCenter.Unsubscribe<Page, PopupArguments>(Instance, "ZendaNex.ClosePopup");
            MessagingCenter.Unsubscribe<Page, PopupArguments>(Instance, "ZendaNex.OpenPopup");
            MessagingCenter.Unsubscribe<Page, PopupArguments>(Instance, "ZendaNex.DisplayPopup");
        }

        public void Show(Page page, PopupArguments args)
        {
            args.Popup.Parent = page;

            PopupDialogContainer popupDialogContainer = new PopupDialogContainer(args);
            // The handler captures this particular container, so only it leaves OpenDialogs when
            // it closes.
            popupDialogContainer.Closed += (s, e) => OpenDialogs.Remove(popupDialogContainer);

            OpenDialogs.Add(popupDialogContainer);
            popupDialogContainer.Show();
        }

        public void ShowHidden(Type dialogType)
        {
            for (int i = 0; i < OpenDialogs.Count; ++i)
            {
                PopupDialogContainer popupDialogContainer = OpenDialogs[i];
                // Matching is by exact runtime type, so subclasses of dialogType are not shown.
                // CloseAllOfType, by contrast, also matches subclasses.
                if (popupDialogContainer.Popup?.GetType() == dialogType)
                    popupDialogContainer.ShowHidden();
            }
        }

        public void Hide(Type dialogType)
        {
            // Walking backwards keeps the earlier indices valid if hiding removes a container from
            // the list.
            for (int i = OpenDialogs.Count - 1; i >= 0; --i)
            {
                PopupDialogContainer popupDialogContainer = OpenDialogs[i];
                if (popupDialogContainer.Popup?.GetType() == dialogType)
                    popupDialogContainer.Hide();
            }
        }

        public void HideAll()
        {
            for (int i = OpenDialogs.Count - 1; i >= 0; --i)
                OpenDialogs[i].Hide();
        }

        public void Open(Page page, PopupArguments args)
        {
            // Shows a new PopupArguments that carries only the popup. It then completes the
            // caller's args with true right away, without waiting for the popup to close.
            PopupArguments popupArguments = new PopupArguments(args.Popup);

            Show(page, popupArguments);

            args.SetResult(true);
        }

        public void Close(Page page, PopupArguments args)
        {
            for (int i = OpenDialogs.Count - 1; i >= 0; --i)
            {
                PopupDialogContainer popupDialogContainer = OpenDialogs[i];
                // Popups are matched by reference. Because the walk runs from the end, only the
                // most recently added container for that popup is closed, and the result is false
                // when no container matches.
                if (popupDialogContainer.Popup == args.Popup)
                {
                    popupDialogContainer.Close();

                    args.SetResult(true);
                    return;
                }
            }

            args.SetResult(false);
        }

        public void CloseAll(Page page, PopupArguments args)
        {
            // Walking from the end keeps the remaining indices valid while Closed handlers remove
            // entries.
            for (int i = OpenDialogs.Count - 1; i >= 0; --i)
                OpenDialogs[i].Close();

            args.SetResult(true);
        }

        public void CloseAllOfType(Page page, PopupArguments args)
        {
            for (int i = OpenDialogs.Count - 1; i >= 0; --i)
            {
                PopupDialogContainer popupDialogContainer = OpenDialogs[i];
                // The test runs against the container's Popup, not the container object itself.
                if (args.Type.IsInstanceOfType(popupDialogContainer.Popup))
                    popupDialogContainer.Close();
            }

            args.SetResult(true);
        }
    }
}
