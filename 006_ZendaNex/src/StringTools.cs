using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace ZendaNex
{
    /// <summary>
    /// Text helpers: sizes and durations for display, URL query strings, and string distance.
    /// </summary>
    public static class StringTools
    {
        static readonly string[] sizeUnits = { "B", "KB", "MB", "GB", "TB", "PB" };

        /// <summary>
        /// A byte count as text, e.g. "1.5 GB". wholeNumbers drops the decimal ("2 GB");
        /// decimalUnits counts 1000 bytes to the kilobyte (as storage plans and disks do) rather
        /// than 1024.
        /// </summary>
        public static string GetFileSizeString(long size, bool wholeNumbers = false, bool decimalUnits = false)
        {
            double step = decimalUnits ? 1000 : 1024;
            double value = Math.Abs((double)size);
            int unit = 0;
            while (value >= step && unit < sizeUnits.Length - 1)
            {
                value /= step;
                unit++;
            }

            if (size < 0)
            {
                value = -value;
            }

            var format = wholeNumbers || unit == 0 ? "0" : "0.#";
            return value.ToString(format, CultureInfo.CurrentCulture) + " " + sizeUnits[unit];
        }

        /// <summary>
        /// A duration in milliseconds as text: clockFormat gives "m:ss" ("h:mm:ss" from an hour
        /// on, or always with includeHours); otherwise "1h 5m 3s" with the leading zero units left
        /// out ("0s" for nothing).
        /// </summary>
        public static string GetTimeString(long milliseconds, bool clockFormat, bool includeHours)
        {
            var time = TimeSpan.FromMilliseconds(Math.Max(0, milliseconds));
            var hours = (long)time.TotalHours;

            if (clockFormat)
            {
                if (hours > 0 || includeHours)
                {
                    return string.Format(CultureInfo.InvariantCulture, "{0}:{1:00}:{2:00}", hours, time.Minutes, time.Seconds);
                }

                return string.Format(CultureInfo.InvariantCulture, "{0}:{1:00}", time.Minutes, time.Seconds);
            }

            var builder = new StringBuilder();
            if (hours > 0)
            {
                builder.Append(hours.ToString(CultureInfo.InvariantCulture)).Append("h ");
            }

            if (hours > 0 || time.Minutes > 0)
            {
                builder.Append(time.Minutes.ToString(CultureInfo.InvariantCulture)).Append("m ");
            }

            builder.Append(time.Seconds.ToString(CultureInfo.InvariantCulture)).Append('s');
            return builder.ToString();
        }

        /// <summary>
        /// The parameters of a query string ("?a=1&amp;b=x%20y", with or without the "?"),
        /// unescaped; a later repeat of a name wins. Null for null.
        /// </summary>
        public static Dictionary<string, string> UrlQueryStringToDictionary(string query)
        {
            if (query == null)
            {
                return null;
            }

            var result = new Dictionary<string, string>();
            foreach (var part in query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var separator = part.IndexOf('=');
                var name = separator < 0 ? part : part.Substring(0, separator);
                var value = separator < 0 ? string.Empty : part.Substring(separator + 1);
                result[unescape(name)] = unescape(value);
            }

            return result;
        }

        /// <summary>
        /// The url with the parameter name set to value (replaced when present, else added).
        /// </summary>
        public static string AddOrUpdateUrlQueryStringParameter(this string url, string name, string value)
        {
            if (url == null)
            {
                return null;
            }

            var fragmentStart = url.IndexOf('#');
            var fragment = fragmentStart < 0 ? string.Empty : url.Substring(fragmentStart);
            var withoutFragment = fragmentStart < 0 ? url : url.Substring(0, fragmentStart);

            var queryStart = withoutFragment.IndexOf('?');
            var path = queryStart < 0 ? withoutFragment : withoutFragment.Substring(0, queryStart);
            var parts = queryStart < 0
                ? new List<string>()
                : withoutFragment.Substring(queryStart + 1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).ToList();

            var pair = Uri.EscapeDataString(name) + "=" + Uri.EscapeDataString(value ?? string.Empty);
            var index = parts.FindIndex(p => unescape(p.Split('=')[0]) == name);
            if (index >= 0)
            {
                parts[index] = pair;
            }
            else
            {
                parts.Add(pair);
            }

            return path + "?" + string.Join("&", parts) + fragment;
        }

        /// <summary>
        /// The number of single-character insertions, deletions and substitutions that turn one
        /// string into the other.
        /// </summary>
        public static int ComputeLevenshteinDistance(string first, string second)
        {
            first = first ?? string.Empty;
            second = second ?? string.Empty;

            var previous = new int[second.Length + 1];
            var current = new int[second.Length + 1];
            for (int j = 0; j <= second.Length; j++)
            {
                previous[j] = j;
            }

            for (int i = 1; i <= first.Length; i++)
            {
                current[0] = i;
                for (int j = 1; j <= second.Length; j++)
                {
                    var cost = first[i - 1] == second[j - 1] ? 0 : 1;
                    current[j] = Math.Min(Math.Min(current[j - 1] + 1, previous[j] + 1), previous[j - 1] + cost);
                }

                var swap = previous;
                previous = current;
                current = swap;
            }

            return previous[second.Length];
        }

        /// <summary>
        /// The text of the first element named name in an XML document given as base64; null when
        /// the body cannot be read or has no such element.
        /// </summary>
        public static string GetValueFromBase64XmlBody(string base64Body, string name)
        {
            try
            {
                var xml = Encoding.UTF8.GetString(Convert.FromBase64String(base64Body));
                return XDocument.Parse(xml).Descendants().FirstOrDefault(e => e.Name.LocalName == name)?.Value;
            }
            catch (FormatException)
            {
                return null;
            }
            catch (System.Xml.XmlException)
            {
                return null;
            }
        }

        static string unescape(string value)
        {
            return Uri.UnescapeDataString(value.Replace('+', ' '));
        }
    }
}
