// The screen as text: the element tree of the page in front, with what a finger can do on each element.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace AndroidHost
{
    public sealed class Screen
    {
        /// <summary>
        /// One shown element: its line, the names it answers to, its tap, its pull (a list's pull
        /// to refresh) and, for an entry or a time picker, the element typed into.
        /// </summary>
        public sealed class Item
        {
            public int Depth;
            public string Line;
            public List<string> Names = new List<string>();
            public Action Tap;
            public Action Pull;
            public InputView Input;
            public TimePicker Picker;
        }

        public List<Item> Items { get; } = new List<Item>();

        private int unnamedTaps;

        /// <summary>
        /// The page in front: the top modal page, else the main page, through navigation, tabbed
        /// and flyout pages.
        /// </summary>
        public static Page CurrentPage(Application application)
        {
            var page = application?.MainPage;
            if (page == null)
            {
                return null;
            }
            if (page.Navigation.ModalStack.Count > 0)
            {
                page = page.Navigation.ModalStack[page.Navigation.ModalStack.Count - 1];
            }
            while (true)
            {
                switch (page)
                {
                    case NavigationPage navigation when navigation.CurrentPage != null:
                        page = navigation.CurrentPage;
                        continue;
                    case FlyoutPage flyout when flyout.IsPresented && flyout.Flyout != null:
                        page = flyout.Flyout;
                        continue;
                    case FlyoutPage flyout when flyout.Detail != null:
                        page = flyout.Detail;
                        continue;
                }
                return page;
            }
        }

        public static Screen Of(Application application)
        {
            var screen = new Screen();
            var page = CurrentPage(application);
            if (page == null)
            {
                screen.Items.Add(new Item { Line = "(no page)" });
            }
            else
            {
                screen.walk(page, 0, null);
                foreach (var toolbarItem in page.ToolbarItems.ToList())
                {
                    var item = new Item { Depth = 1, Line = "ToolbarItem \"" + toolbarItem.Text + "\"", Tap = () => ((IMenuItemController)toolbarItem).Activate() };
                    addName(item, toolbarItem.Text);
                    screen.Items.Add(item);
                }
            }
            var dialogs = Android.App.Dialog.Showing;
            if (dialogs.Count > 0)
            {
                // A dialog takes the touches: what is behind it is shown but cannot be tapped.
                foreach (var item in screen.Items)
                {
                    item.Tap = null;
                    item.Pull = null;
                    item.Input = null;
                    item.Picker = null;
                }
                foreach (var dialog in dialogs)
                {
                    screen.walkDialog(dialog);
                }
            }
            return screen;
        }

        /// <summary>
        /// A dialog on top of the page: an alert's title, message and buttons, else the Forms page
        /// it holds.
        /// </summary>
        private void walkDialog(Android.App.Dialog dialog)
        {
            Items.Add(new Item { Line = "Dialog" });
            if (dialog is Android.App.AlertDialog alert)
            {
                if (!string.IsNullOrEmpty(alert.Title))
                {
                    Items.Add(new Item { Depth = 1, Line = "Label \"" + alert.Title + "\"" });
                }
                if (!string.IsNullOrEmpty(alert.Message))
                {
                    Items.Add(new Item { Depth = 1, Line = "Label \"" + alert.Message + "\"" });
                }
                for (int i = 0; i < alert.Items.Count; i++)
                {
                    int which = i;
                    var choice = new Item { Depth = 1, Line = "Button \"" + alert.Items[i] + "\"", Tap = () => alert.ClickItem(which) };
                    addName(choice, alert.Items[i]);
                    Items.Add(choice);
                }
                foreach (var which in new[] { Android.Content.DialogButtonType.Negative, Android.Content.DialogButtonType.Neutral, Android.Content.DialogButtonType.Positive })
                {
                    var button = alert.GetButton((int)which);
                    // Android hides an alert's button whose text is empty.
                    if (button != null && !string.IsNullOrEmpty(button.Text))
                    {
                        var item = new Item { Depth = 1, Line = "Button \"" + button.Text + "\"", Tap = () => alert.Click(which) };
                        addName(item, button.Text);
                        Items.Add(item);
                    }
                }
            }
            var renderer = findRenderer(dialog.ContentView);
            if (renderer?.Element != null)
            {
                walk(renderer.Element, 1, null);
            }
        }

        private static Xamarin.Forms.Platform.Android.IVisualElementRenderer findRenderer(Android.Views.View view)
        {
            if (view is Xamarin.Forms.Platform.Android.IVisualElementRenderer renderer)
            {
                return renderer;
            }
            if (view is Android.Views.ViewGroup group)
            {
                for (int i = 0; i < group.ChildCount; i++)
                {
                    var found = findRenderer(group.GetChildAt(i));
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        public override string ToString()
        {
            var text = new StringBuilder();
            foreach (var item in Items)
            {
                text.Append(' ', item.Depth * 2).AppendLine(item.Line);
            }
            return text.ToString();
        }

        /// <summary>
        /// The first shown element answering to the name (AutomationId, StyleId, or its text),
        /// among those that take the action; a named element that does not take it passes it to the
        /// first element within it that does (a finger on it lands there).
        /// </summary>
        public Item Find(string name, Func<Item, bool> can)
        {
            foreach (var comparison in new[] { StringComparison.Ordinal, StringComparison.OrdinalIgnoreCase })
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].Names.Any(n => string.Equals(n, name, comparison)))
                    {
                        for (int j = i; j < Items.Count && (j == i || Items[j].Depth > Items[i].Depth); j++)
                        {
                            if (can(Items[j]))
                            {
                                return Items[j];
                            }
                        }
                    }
                }
            }
            return null;
        }

        private void walk(Element element, int depth, Action inheritedTap)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            var item = new Item { Depth = depth, Tap = tapOf(element) ?? inheritedTap };
            item.Line = describe(element, item);
            addName(item, element.AutomationId);
            addName(item, element.StyleId);
            if (element is ListView pulled && pulled.IsPullToRefreshEnabled && pulled.IsEnabled && !pulled.InputTransparent && pulled.RefreshCommand != null)
            {
                // A finger pulling the list down, as the platform's list tells it.
                item.Pull = ((IListViewController)pulled).SendRefreshing;
            }
            bool shown = item.Line != null || (item.Tap != null && item.Tap != inheritedTap) || item.Names.Count > 0 || item.Pull != null;
            if (shown)
            {
                item.Line ??= element.GetType().Name;
                if (item.Tap != inheritedTap)
                {
                    if (item.Names.Count == 0 && (item.Line == element.GetType().Name || element is IButtonController))
                    {
                        // Nothing names it (an image tile or a button with no text, say): it
                        // answers to its number among such elements.
                        var number = "#" + (++unnamedTaps);
                        addName(item, number);
                        item.Line += " (tappable " + number + ")";
                    }
                    else if (!(element is IButtonController))
                    {
                        item.Line += " (tappable)";
                    }
                }
                if (item.Pull != null)
                {
                    item.Line += " (pull to refresh)";
                }
                item.Line = nameTag(element) + item.Line;
                Items.Add(item);
            }
            int childDepth = shown ? depth + 1 : depth;
            switch (element)
            {
                case ListView list:
                    walkHeader(list, list.Header, list.HeaderTemplate, childDepth);
                    walkList(list, childDepth);
                    walkHeader(list, list.Footer, list.FooterTemplate, childDepth);
                    return;
                case StructuredItemsView structured:
                    walkHeader(structured, structured.Header, structured.HeaderTemplate, childDepth);
                    walkItems(structured, childDepth);
                    walkHeader(structured, structured.Footer, structured.FooterTemplate, childDepth);
                    return;
                case ItemsView items:
                    walkItems(items, childDepth);
                    return;
                case TabbedPage tabbed:
                    foreach (var tab in tabbed.Children)
                    {
                        var tabItem = new Item { Depth = childDepth, Line = "Tab \"" + tab.Title + "\"" + (tab == tabbed.CurrentPage ? " (current)" : ""), Tap = () => tabbed.CurrentPage = tab };
                        addName(tabItem, tab.Title);
                        Items.Add(tabItem);
                    }
                    if (tabbed.CurrentPage != null)
                    {
                        walk(tabbed.CurrentPage, childDepth, null);
                    }
                    return;
            }
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
            {
                walk(child, childDepth, item.Tap);
            }
        }

        private void walkList(ListView list, int depth)
        {
            var rows = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            if (list.IsGroupingEnabled)
            {
                for (int g = 0; g < rows.Count; g++)
                {
                    var group = rows.GetGroup(g);
                    Items.Add(new Item { Depth = depth, Line = "Group " + (rows[g] is TextCell header ? "\"" + header.Text + "\"" : g.ToString()) });
                    for (int i = 0; i < group.Count; i++)
                    {
                        walkCell(list, group[i], g, i, depth + 1);
                    }
                }
                return;
            }
            for (int i = 0; i < rows.Count; i++)
            {
                walkCell(list, rows[i], 0, i, depth);
            }
        }

        /// <summary>
        /// A list's header or footer: a view as it is, else its template made for the data.
        /// </summary>
        private void walkHeader(View list, object header, DataTemplate template, int depth)
        {
            if (header is View view)
            {
                walk(view, depth, null);
            }
            else if (header != null && template?.CreateContent() is View made)
            {
                made.Parent = list;
                made.BindingContext = header;
                walk(made, depth, null);
            }
        }

        private void walkCell(ListView list, Cell cell, int group, int index, int depth)
        {
            var item = new Item { Depth = depth, Line = "Row " + (index + 1), Tap = () => list.NotifyRowTapped(group, index, cell) };
            addName(item, cell.AutomationId);
            addName(item, cell.StyleId);
            if (cell is TextCell text)
            {
                item.Line += ": \"" + text.Text + "\"" + (string.IsNullOrEmpty(text.Detail) ? "" : " \"" + text.Detail + "\"");
                addName(item, text.Text);
            }
            Items.Add(item);
            if (cell is ViewCell viewCell && viewCell.View != null)
            {
                walk(viewCell.View, depth + 1, item.Tap);
            }
            // A long press on the row shows its menu items; a tap on one activates it.
            foreach (var menu in cell.ContextActions)
            {
                var action = new Item { Depth = depth + 1, Line = "MenuItem \"" + menu.Text + "\"", Tap = () => ((IMenuItemController)menu).Activate() };
                addName(action, menu.Text);
                Items.Add(action);
            }
        }

        /// <summary>
        /// With no platform to realize them, the rows of a collection are made from its item
        /// template.
        /// </summary>
        private void walkItems(ItemsView items, int depth)
        {
            if (items.ItemsSource == null)
            {
                return;
            }
            int index = 0;
            foreach (var data in items.ItemsSource.Cast<object>().ToList())
            {
                index++;
                Action select = null;
                if (items is SelectableItemsView selectable && selectable.SelectionMode != SelectionMode.None)
                {
                    select = () => selectable.SelectedItem = data;
                }
                var item = new Item { Depth = depth, Line = "Row " + index, Tap = select };
                Items.Add(item);
                var template = items.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(data, items) : items.ItemTemplate;
                if (template?.CreateContent() is View view)
                {
                    view.Parent = items;
                    view.BindingContext = data;
                    walk(view, depth + 1, select);
                }
                else
                {
                    item.Line += ": \"" + data + "\"";
                    addName(item, data?.ToString());
                }
            }
        }

        private static string describe(Element element, Item item)
        {
            switch (element)
            {
                case Page page:
                    return "Page " + page.GetType().FullName + (string.IsNullOrEmpty(page.Title) ? "" : " \"" + page.Title + "\"");
                case Label label:
                    var text = label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
                    if (string.IsNullOrEmpty(text))
                    {
                        return null;
                    }
                    addName(item, text);
                    return "Label \"" + text + "\"";
                case Button button:
                    addName(item, button.Text);
                    return "Button \"" + button.Text + "\"" + (button.IsEnabled ? "" : " (disabled)");
                case ImageButton _:
                    return "ImageButton";
                case SearchBar search:
                    item.Input = search;
                    return "SearchBar \"" + search.Text + "\"" + placeholder(search.Placeholder);
                case Entry entry:
                    item.Input = entry;
                    return "Entry \"" + (entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text) + "\"" + placeholder(entry.Placeholder);
                case Editor editor:
                    item.Input = editor;
                    return "Editor \"" + editor.Text + "\"" + placeholder(editor.Placeholder);
                case Switch toggle:
                    return "Switch " + (toggle.IsToggled ? "on" : "off") + (toggle.IsEnabled ? "" : " (disabled)");
                case TimePicker picker:
                    item.Picker = picker;
                    return "TimePicker " + picker.Time.ToString(@"hh\:mm");
                case CheckBox check:
                    return "CheckBox " + (check.IsChecked ? "checked" : "unchecked");
                case ActivityIndicator busy:
                    return busy.IsRunning ? "ActivityIndicator (running)" : null;
                case View view when videoOf(Xamarin.Forms.Platform.Android.Platform.GetRenderer(view)?.View) is Android.Widget.VideoView video:
                    return "VideoView \"" + video.VideoUri + "\"";
            }
            return null;
        }

        /// <summary>
        /// The video view among the native views a renderer made (not those of its children's
        /// renderers).
        /// </summary>
        private static Android.Widget.VideoView videoOf(Android.Views.View view)
        {
            if (view is Android.Widget.VideoView video)
            {
                return video;
            }
            for (int i = 0; view is Android.Views.ViewGroup group && i < group.ChildCount; i++)
            {
                var child = group.GetChildAt(i);
                if (!(child is Xamarin.Forms.Platform.Android.IVisualElementRenderer) && videoOf(child) is Android.Widget.VideoView found)
                {
                    return found;
                }
            }
            return null;
        }

        private static string placeholder(string text) => string.IsNullOrEmpty(text) ? "" : " (" + text + ")";

        private static string nameTag(Element element)
        {
            var names = new[] { element.AutomationId, element.StyleId }.Where(n => !string.IsNullOrEmpty(n)).Distinct().ToList();
            return names.Count == 0 ? "" : "[" + string.Join(" ", names) + "] ";
        }

        private static void addName(Item item, string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                item.Names.Add(name);
            }
        }

        /// <summary>
        /// What a tap on the element itself runs: a button's own command and clicked handlers, a
        /// switch's flip, else its tap gestures.
        /// </summary>
        private static Action tapOf(Element element)
        {
            if (element is IButtonController button && element is VisualElement visualButton)
            {
                return () =>
                {
                    if (visualButton.IsEnabled)
                    {
                        button.SendClicked();
                    }
                };
            }
            if (element is Switch toggle)
            {
                return () =>
                {
                    if (toggle.IsEnabled)
                    {
                        toggle.IsToggled = !toggle.IsToggled;
                    }
                };
            }
            if (element is View view)
            {
                var taps = view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
                if (taps.Count > 0)
                {
                    return () =>
                    {
                        foreach (var tap in taps)
                        {
                            tap.SendTapped(view);
                        }
                    };
                }
            }
            return null;
        }
    }
}
