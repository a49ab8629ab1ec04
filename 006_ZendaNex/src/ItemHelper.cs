/*
 * Takes the first segment of a browse path whose segments are separated by " | ".
 */
using System;
using ZendaNex;

namespace ZendaNex
{
    public static class ItemHelper
    {
        public static string GetProviderName(string browsePath)
        {
            if (!String.IsNullOrEmpty(browsePath))
            {
                // For example "Alpha | Beta" gives "Alpha"; null, empty or separator-only input
                // returns null.
                string[] tokens = browsePath.Split(new string[] { " | " }, StringSplitOptions.RemoveEmptyEntries);
                if (tokens != null && tokens.Length > 0)
                    return tokens[0].Trim();
            }
            return null;
        }
    }
}
