/*
 * Translates a unit's type and model pair into a new pair, using rules of the form
 * "oldType;oldModel;newType;newModel" that are matched in order, with the first match winning.
 */
using System;

namespace MapToMapConverter
{
    class UnitModelConversion
    {
        string[] sourceType;
        string[] sourceModel;
        string[] destinationType;
        string[] destinationModel;

        public UnitModelConversion(string[] lines)
        {
            sourceType = new string[lines.Length];
            sourceModel = new string[lines.Length];
            destinationType = new string[lines.Length];
            destinationModel = new string[lines.Length];
            for (int ruleno = 0; ruleno < lines.Length; ruleno++)
            {
                // Each line needs at least four fields, or the indexing below throws.
                string[] splitrule = lines[ruleno].Split(';');
                sourceType[ruleno] = splitrule[0];
                sourceModel[ruleno] = splitrule[1];
                destinationType[ruleno] = splitrule[2];
                destinationModel[ruleno] = splitrule[3];
            }
        }

        public string[] GetNewUnitModel(string oldtype, String oldmodel)
        {
            for (int ruleno = 0; ruleno < sourceType.Length; ruleno++)
            {
                // Type and model must both match exactly, and the string comparison is ordinal and
                // case-sensitive.
                if (sourceType[ruleno] == oldtype && sourceModel[ruleno] == oldmodel)
                {
                    return new string[2] { destinationType[ruleno], destinationModel[ruleno] };
                }
            }
            // An unmatched pair keeps its type and falls back to model "0", so ("x","3") becomes
            // ("x","0").
            return new string[2] { oldtype, "0" };
        }
    }
}
