/*
 * Splits a string into an ordered list of text pieces and the delimiters found between them,
 * keeping both. SplitAndKeepDelimiters repeatedly asks splitByNearestDelimiter for the earliest
 * delimiter in the remaining text and stores the text before it and the delimiter itself. It then
 * carries on with the rest through a stack that only ever holds one item. addToList decides which
 * pieces are kept.
 */
using System;
using System.Collections.Generic;


namespace ZendaNex
{
    public static class StringExtension
    {
        public static List<string> SplitAndKeepDelimiters(this string value, IEnumerable<string> delimiters,
         bool allowWhitespace, bool ignoreCase)
        {
            // For "a,b;c" with delimiters "," and ";" the loop yields "a", ",", then "b", ";",
            // then "c". The result is [a , b ; c].
            var values = new List<string>();
            var valueStack = new Stack<string>();
            valueStack.Push(value);

            while (valueStack.Count > 0)
            {
                var item = valueStack.Pop();

                if (!string.IsNullOrEmpty(item))
                {
                    var list = splitByNearestDelimiter(item, delimiters, ignoreCase);

                    // One element means no delimiter was found, so the whole remainder is stored.
                    // Two elements never occur.
                    if (list.Count == 1)
                    {
                        addToList(values, list[0], allowWhitespace);
                    }
                    else if (list.Count > 2)
                    {
                        addToList(values, list[0], allowWhitespace);
                        addToList(values, list[1], allowWhitespace);

                        //For the case where the delimiter is found at the end of the string and the previous string gets pushed into the stack
                        if (!string.IsNullOrEmpty(list[2]))
                        {
                            valueStack.Push(list[2]);
                        }
                    }
                }
            }

            return values;
        }

        private static void addToList(List<string> list, string value, bool allowWhitespace)
        {
            // Empty pieces are always dropped. When whitespace is not allowed, whitespace-only
            // pieces are dropped too, and that includes a delimiter such as " ".
            if (allowWhitespace)
            {
                if (!string.IsNullOrEmpty(value)) list.Add(value);
            }
            else if (!string.IsNullOrWhiteSpace(value)) list.Add(value);
        }

        private static List<string> splitByNearestDelimiter(string value, IEnumerable<string> delimiters,
            bool ignoreCase)
        {
            var result = new List<string>();
            var index = -1;
            var currentDelimiter = string.Empty;

            foreach (var delimiter in delimiters)
            {
                var currentIndex = -1;

                if (ignoreCase) currentIndex = value.ToLowerInvariant().IndexOf(delimiter.ToLowerInvariant(), 0, StringComparison.Ordinal);
                else currentIndex = value.IndexOf(delimiter, 0, StringComparison.Ordinal);

                // Ties keep the delimiter listed first, because the comparison is strict.
                if (index < 0 || (currentIndex > -1 && currentIndex < index))
                {
                    index = currentIndex;
                    currentDelimiter = delimiter;
                }
            }

            if (!string.IsNullOrEmpty(currentDelimiter) && index > -1)
            {
                result.Add(value.Substring(0, index));
                result.Add(value.Substring(index, currentDelimiter.Length));
                // The third element is the text after the delimiter, and the caller splits it
                // again.
                result.Add(value.Remove(0, index + currentDelimiter.Length));
            }
            else
            {
                result.Add(value);
            }

            return result;
        }
    }
}
