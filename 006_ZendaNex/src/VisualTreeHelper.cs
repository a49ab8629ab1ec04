/*
 * Searches Xamarin.Forms element trees by type or by name, reaching each element's Content,
 * Children or InternalChildren through reflection. The VisualElement extension walks down through
 * Content and Children and gathers matches into one list that every recursive call shares. With a
 * name filter, it keeps only items that the parent holds in a field whose name contains that text.
 * GetTemplateChild pairs name-scope lookup with the lazy InternalChildren enumerator to search
 * layouts depth-first. FindTemplateElementByName checks only a page's direct internal children,
 * and GetParentPage walks upward to the nearest Page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;
using Element = Xamarin.Forms.Element;
using Label = Xamarin.Forms.Label;
using Page = Xamarin.Forms.Page;
using Switch = Xamarin.Forms.Switch;
using View = Xamarin.Forms.View;

namespace ZendaNex
{
    public static class VisualTreeHelper
    {
        ///<summary>Finds descendants of the given element whose visual type is the specified type.<br/>
        /// Returns an empty list if nothing was found.</summary>
        public static List<T> FindVisualChildren<T>(this VisualElement parentElement, VisualElement whereSearch, string containsStringName = null, List<T> result = null, bool onlyVisibleElements = false)
        {
            // All recursive calls pass this same list along, so matches from every depth end up in
            // the one instance returned to the first caller.
            result = result ?? new List<T>();

            try
            {
                var whereSearchInfo = whereSearch.GetType().GetRuntimeProperties();
                // Properties are found by name only, so any type that exposes a Content or
                // Children property is walked, whatever it is declared as.
                var content = whereSearchInfo.FirstOrDefault(w => w.Name == "Content");
                var children = whereSearchInfo.FirstOrDefault(w => w.Name == "Children");

                // An element with both properties goes through Children only, and its Content is
                // never visited.
                if (children == null)
                {
                    if (content != null)
                    {
                        var contentElement = content.GetValue(whereSearch) as VisualElement;

                        if (contentElement != null && parentElement != null)
                        {
                            // Whether to recurse depends on the visibility of parentElement, not
                            // of the content element.
                            if (parentElement.IsVisible || !onlyVisibleElements)
                            {
                                FindVisualChildren(parentElement, contentElement, containsStringName, result, onlyVisibleElements);
                            }
                        }

                        // The content element itself is kept under the same name filter as a child.
                        if (contentElement is T match && (string.IsNullOrEmpty(containsStringName)
                            || parentElement.GetType().GetRuntimeFields().Any(f => f.Name.ToLowerInvariant().Contains(containsStringName.ToLowerInvariant()) && ReferenceEquals(f.GetValue(parentElement), contentElement))))
                        {
                            result.Add(match);
                        }
                    }

                    return result;
                }

                // If Children is not an IEnumerable, the cast yields null and the foreach throws;
                // the catch below logs this and returns the matches gathered so far.
                foreach (var item in children.GetValue(whereSearch) as IEnumerable)
                {
                    var childElement = item as VisualElement;

                    if (childElement != null)
                    {
                        if (childElement.IsVisible || !onlyVisibleElements)
                        {
                            FindVisualChildren(parentElement, childElement, containsStringName, result, onlyVisibleElements);
                        }
                    }

                    // An item can match T even when it is not a VisualElement; such items are
                    // collected but not descended into.
                    if (item is T)
                    {
                        if (!string.IsNullOrEmpty(containsStringName))
                        {
                            var exclude = false;

                            // Names are compared lower-cased, so a filter "btn" matches a field
                            // named "SaveBtn". The stored value must be the same instance as the
                            // item.
                            foreach (var field in parentElement.GetType().GetRuntimeFields().Where(w => w.Name.ToLowerInvariant().Contains(containsStringName.ToLowerInvariant())).ToList())
                            {
                                var fieldValue = field.GetValue(parentElement);

                                if (fieldValue is T && fieldValue == item)
                                {
                                    exclude = true; break;
                                }
                            }

                            // With a name filter, an item reaches the Add below only when some
                            // matching field held it.
                            if (!exclude) continue;
                        }

                        result.Add((T)item);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any reflection or cast failure ends the whole search at this level, and the
                // partially filled list is still returned.
                Logger.Log("ERROR: VisualTreeHelper.FindVisualChildren: " + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Searches recursively for a Child Element by name
        /// </summary>
        public static T GetTemplateChild<T>(Element parent, string name) where T : Element
        {
            if (parent == null)
            {
                return default(T);
            }

            // FindByName looks up the name scope first; layout children are walked only when that
            // lookup finds nothing.
            T child = parent.FindByName<T>(name);

            if (child != null)
            {
                return child;
            }

            // The non-recursive overload yields just the direct layout children, because depth is
            // handled by the recursive GetTemplateChild call. The first hit found depth-first
            // wins.
            foreach (var element in FindVisualChildren<Element>(parent, false))
            {
                child = GetTemplateChild<T>(element, name);

                if (child != null)
                {
                    return child;
                }
            }

            return default(T);
        }

        /// <summary>
        /// Return all children that match type T
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(Element element, bool recursive = true) where T : Element
        {
            // Elements that are not ILayout yield nothing, so leaves and non-layout containers end
            // the walk.
            if (element != null && element is ILayout)
            {
                var info = element.GetType().GetRuntimeProperty("InternalChildren");

                if (info != null)
                {
                    var statements = (IEnumerable<Element>)info.GetValue(element);

                    foreach (var child in statements)
                    {
                        if (child != null && child is T)
                        {
                            // Yields are pre-order: a child comes before its own descendants, and
                            // nothing is read until the caller enumerates.
                            yield return (T)child;
                        }

                        if (recursive)
                        {
                            foreach (var item in FindVisualChildren<T>(child, true))
                            {
                                yield return item;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recursively search for a child that matches the name
        /// </summary>
        public static T FindTemplateElementByName<T>(Page page, string name) where T : Element
        {
            var controller = page as IPageController;

            if (controller == null)
            {
                return default(T);
            }

            // Only the page's direct internal children are searched, and the first non-null result
            // is returned.
            foreach (var child in controller.InternalChildren)
            {
                var childByName = child.FindByName<T>(name);

                if (childByName != null)
                {
                    return childByName;
                }
            }

            return default(T);
        }

        public static Page GetParentPage(this VisualElement element)
        {
            if (element != null)
            {
                // Walks the Parent chain upward and returns the nearest enclosing Page. It returns
                // null for a null element or when no ancestor is a Page.
                for (var p = element.Parent; p != null; p = p.Parent)
                {
                    if (p is Page)
                    {
                        return (Page)p;
                    }
                }
            }

            return null;
        }
    }
}
