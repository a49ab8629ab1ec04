/*
 * Finds ${name} placeholders in a text and substitutes values for them. StringInfo scans its text
 * once, at construction, and records each placeholder as a StringVariable with its name and the
 * half-open range it covers. GetDisplayText then rebuilds the text, copying the gaps between
 * ranges and inserting the resolver's value for each name.
 */
using System.Collections.Generic;
using System.Text;

namespace ZendaNex
{
    public class StringVariable 
    {
        public string Name { get; set; }

        public string Owner { get; set; }

        /// <summary>
        /// StartIndex is the position of "$", and EndIndex is the position just after "}".
        /// </summary>
        public int StartIndex { get; set; }

        public int EndIndex { get; set; }
    }
}

namespace ZendaNex
{
    public class StringInfo
    {
        public StringInfo(string text)
        {
            Text = text;
            Variables = getVariables(text);
        }

        public string Text { get; set; }

        public List<StringVariable> Variables { get; set; }

        /// <summary>
        /// Assumes the variables are in ascending order with no overlap, as getVariables produces
        /// them. For "Ep ${1}: ${episodeTitle}" it appends "Ep ", then resolver("1"), then ": ",
        /// then resolver("episodeTitle"). The last variable ends at 24, the text length, so no tail
        /// remains.
        /// </summary>
        public string GetDisplayText(System.Func<string,string> resolver)
        {
            var text = Text;
            var variables = Variables;
            // With no variables, including for null text, Text is returned unchanged and the
            // resolver is never called.
            if (variables.Count == 0)
                return text;

            var builder = new StringBuilder();
            var end = 0;
            foreach (var variable in variables)
            {
                var l = variable.StartIndex - end;
                if (l > 0)
                    builder.Append(text.Substring(end, l));

                builder.Append(resolver(variable.Name));

                end = variable.EndIndex;
            }

            var rl = text.Length - end;
            if (rl > 0)
                builder.Append(text.Substring(end, rl));

            return builder.ToString();
        }

        /// <summary>
        /// Returns a list of range and variable pairs
        /// </summary>
        /// <param name="text">Text to be searched.<param>
        /// <returns>A list of variables by location and name.</returns>
        private static List<StringVariable> getVariables(string text)
        {
            var results = new List<StringVariable>();

            if (!string.IsNullOrEmpty(text))
            {
                var searchPosition = 0;

                // Scan the whole display text for variables
                while (true)
                {
                    // Looks like... ${episodeTitle} or ${1}

                    const string P1 = "${";
                    const string P2 = "}";

                    // Ordinal search, so culture rules never affect matching; each search resumes
                    // after the previous placeholder.
                    var start = text.IndexOf(P1, searchPosition, global::System.StringComparison.Ordinal);
                    // If found the start of a variable pattern (i.e. "${") then processes
                    if (start != -1)
                    {
                        // Search for the next occurence of the variable ending pattern (i.e. "}" )
                        // from the end of the pattern matched by the previous indexof call

                        // If the ending pattern (i.e. "}" ) exists for the corresponding opening 
                        // pattern(i.e. "${") then we can return a variable record for the variable
                        // found. If not, exit the loop...
                        var end = start + P1.Length;

                        // An opening "${" with no later "}" stops the scan, leaving it and
                        // everything after it as literal text.
                        var stop = text.IndexOf(P2, end, global::System.StringComparison.Ordinal);
                        if (stop == -1)
                            break;

                        // This is the index for the character after the variable.
                        var endIndex = stop + P2.Length;

                        // strip out "${" and "}" characters
                        var variable = text.Substring(end, stop - end);

                        // The name is everything between "${" and the first "}". So "${}" gives an
                        // empty name, and "${a${b}" gives "a${b".
                        results.Add(new StringVariable
                        {
                            Name = variable,
                            Owner = text,
                            StartIndex = start,
                            EndIndex = endIndex
                        });

                        searchPosition = endIndex;
                    }
                    else
                        break;
                }
            }
            return results;
        }
    }
}
