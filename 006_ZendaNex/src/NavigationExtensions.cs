/*
 * Extension helpers for a Xamarin.Forms navigation stack that make sure pages implementing
 * INavigationPageCommands get their PoppedCommand run when they leave the stack.
 * CreateNavigationPage wires Popped and PoppedToRoot handlers that run those commands.
 * PopToPageBeforePageAsync either pops directly or removes pages itself and runs the commands by
 * hand, setting the shared IgnorePoppedEvents flag so the Popped handler does not run them as
 * well. When it has no usable target, it ends in PopToCurrentRootOrCreateNewRootAsync, which can
 * swap in a new root from RootPageFactoryAsync before popping to root.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZendaNex
{
    public static class NavigationExtensions
    {
        /// <summary>
        /// Used to create a new root page for the current root page when PopToCurrentRootOrCreateNewRootAsync is called.
        /// The current root page is provided as a parameter, and the new root page must be returned.
        /// If no value is provided or if the function returns null, the current root page will remain as the root.
        /// </summary>
        public static System.Func<Page, bool, Task<Page>> RootPageFactoryAsync { get; set; } = null;

        /// <summary>
        /// Static, so it is shared by every navigation page built here. While it is true, the
        /// Popped handler skips commands. It is set only around the manual removal in
        /// PopToPageBeforePageAsync and is reset in that method's finally block.
        /// </summary>
        public static bool IgnorePoppedEvents { get; set; } = false;
        public static NavigationPage CreateNavigationPage(Page rootPage)
        {
            var navigationPage = new NavigationPage(rootPage)
            {
                BarTextColor = Color.White,
                BarBackgroundColor = Color.FromHex("#303030")
            };

            navigationPage.Popped += (s, e) =>
            {
                if (!IgnorePoppedEvents && e.Page is INavigationPageCommands commands)
                {
                    var command = commands.PoppedCommand;
                    // A null command is skipped, and the command runs only when CanExecute(null)
                    // returns true.
                    if (command?.CanExecute(null) == true)
                    {
                        command.Execute(null);
                    }
                }
            };

            // Runs each popped page's command, walking PoppedPages from last to first.
            navigationPage.PoppedToRoot += (s, e) =>
            {
                foreach (var page in (e as PoppedToRootEventArgs).PoppedPages.Reverse())
                {
                    if (page is INavigationPageCommands commands)
                    {
                        var command = commands.PoppedCommand;
                        if (command?.CanExecute(null) == true)
                        {
                            command.Execute(null);
                        }
                    }
                }
            };

            return navigationPage;
        }

        public static async Task PopToCurrentRootOrCreateNewRootAsync(this INavigation navigation)
        {
            if (RootPageFactoryAsync is object)
            {
                // Index 0 is the current root.
                var currentRootPage = navigation.NavigationStack[0];

                var newRootPage = await RootPageFactoryAsync.Invoke(currentRootPage, false).ConfigureAwait(true);
                if (newRootPage is object)
                {
                    // Placing the new page under the old root makes it index 0. The PopToRootAsync
                    // below then removes the old root as well and leaves the new page alone on the
                    // stack.
                    navigation.InsertPageBefore(newRootPage, currentRootPage);
                }
            }

            // Runs with or without a new root and without animation. ConfigureAwait(true) resumes
            // on the captured context.
            await navigation.PopToRootAsync(false).ConfigureAwait(true);
        }
        public static async Task PopToPageBeforePageAsync(this INavigation navigation, Page page)
        {
            if (page is object)
            {
                var navigationStack = navigation.NavigationStack;
                var lastIndex = navigationStack.Count - 1;

                // Searches from the top down, so index ends at -1 when the page is not on the
                // stack.
                var index = lastIndex;
                for (; index >= 0; index--)
                {
                    if (page == navigationStack[index])
                    {
                        break;
                    }
                }

                // Index 0 (the page is the root) or -1 (not found) skips this branch and reaches
                // the root fallback at the end.
                if (index > 0)
                {

                    // The page before index 1 is the root, so popping to root is enough. This pop
                    // uses the default animation.
                    if (index == 1)
                    {
                        await navigation.PopToRootAsync().ConfigureAwait(true);
                    }
                    else if (index == lastIndex)
                    {
                        // The page is on top, so a single pop leaves the page below it on top.
                        await navigation.PopAsync(false).ConfigureAwait(true);
                    }
                    else
                    {
                        // Example: with stack A,B,C,D,E and page C, index is 2 and lastIndex is 4.
                        // The loop removes D, then C, and the pop takes E, leaving A,B. Commands
                        // then run for E, D and C in that order.
                        var removedPages = new List<Page>();
                        removedPages.Add(navigationStack[lastIndex]);
                        
                        // Commands are run by hand below, so the Popped handler must not run the
                        // popped top page's command a second time.
                        IgnorePoppedEvents = true;
                        try
                        {
                            for (int x = lastIndex - 1; x >= index; x--)
                            {
                                Page p = navigationStack[x];
                                navigation.RemovePage(p);
                                removedPages.Add(p);
                            }
                            // The top page is still on the stack and is popped without animation.
                            await navigation.PopAsync(false).ConfigureAwait(true);
                            foreach (var p in removedPages)
                            {
                                if (p is INavigationPageCommands commands)
                                {
                                    var command = commands.PoppedCommand;
                                    if (command?.CanExecute(null) == true)
                                    {
                                        command.Execute(null);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // Reset even if a removal, the pop or a command throws.
                            IgnorePoppedEvents = false;
                        }
                    }
                    return;
                }
            }

            // Reached for a null page, a page not on the stack, or the root page.
            await PopToCurrentRootOrCreateNewRootAsync(navigation).ConfigureAwait(true);
        }
    }
}
