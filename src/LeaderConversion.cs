/*
 * Maps old leader ids to new ones using rules of the form "old;new", which the constructor parses
 * once and Convert searches in order.
 */
using System;

namespace MapToMapConverter
{
    class LeaderConversion
    {
        string[] source;
        string[] destination;

        public LeaderConversion(string[] lines)
        {
            source = new string[lines.Length];
            destination = new string[lines.Length];
            for (int ruleno = 0; ruleno < lines.Length; ruleno++)
            {
                // A line without a semicolon makes the [1] index throw, and any text after a
                // second semicolon is ignored.
                source[ruleno] = lines[ruleno].Split(';')[0];
                destination[ruleno] = lines[ruleno].Split(';')[1];
            }
        }

        public string Convert(string oldid)
        {
            for (int ruleno = 0; ruleno < source.Length; ruleno++)
            {
                if (source[ruleno] == oldid)
                {
                    return destination[ruleno];
                }
            }
            // The first matching rule wins, and an id with no rule yields an empty string.
            return "";
        }
    }
}
