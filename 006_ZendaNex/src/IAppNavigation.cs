/*
 * Takes a Uri to navigate to and returns a bool result.
 */
using System;

namespace ZendaNex
{
    public interface IAppNavigation
    {
        bool NavigateToLink(Uri url);
    }
}
