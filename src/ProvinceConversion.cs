/*
 * Maps each old province id to one or more new ids, parsed from lines of the form
 * "old;new1;new2;...". Callers ask GetNewProvinceIDCount how many ids a province has, then fetch
 * each one by position with GetNewProvinceID. Both methods scan the rules in order and use the
 * first match.
 */
using System;
using System.Collections.Generic;

namespace MapToMapConverter
{
    class ProvinceConversion
    {
        string[] source;
        string[][] destination;

        public ProvinceConversion(string[] lines)
        {
            source = new string[lines.Length];
            destination = new string[lines.Length][];
            for (int ruleno = 0; ruleno < lines.Length; ruleno++)
            {
                string[] splitrule = lines[ruleno].Split(';');
                source[ruleno] = splitrule[0];

                List<string> list = new List<string>();
                // Destinations stop at the first empty field, so "5;7;8;;9" gives {7,8} and a
                // trailing semicolon adds nothing.
                for (int k = 1; k < splitrule.Length; k++)
                {
                    if (splitrule[k] == "")
                        break;
                    list.Add(splitrule[k]);
                }
                destination[ruleno] = list.ToArray();
            }
        }

        public string GetNewProvinceID(string oldid, int index)
        {
            for (int ruleno = 0; ruleno < source.Length; ruleno++)
            {
                if (source[ruleno]==oldid)
                {
                    return destination[ruleno][index];
                }
            }
            // Null means no rule matched, while an index past the matched rule's destinations
            // throws instead.
            return null;
        }

        public int GetNewProvinceIDCount(string oldid)
        {
            for (int ruleno = 0; ruleno < source.Length; ruleno++)
            {
                if (source[ruleno]==oldid)
                {
                    return destination[ruleno].Length;
                }
            }
            // The value -1 separates an unknown id from a rule with zero destinations such as
            // "5;", which returns 0.
            return -1;
        }
    }
}
