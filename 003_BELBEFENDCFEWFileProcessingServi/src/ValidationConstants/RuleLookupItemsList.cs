/*
 * Holds the bands of the two duration fields as a fixed table. For a code of a given TypeOfSubject
 * it answers whether the code exists, and gives the lowest and highest whole years of its band.
 * Both fields share the same five bands: for example, code 3 runs from 3 to 5 years and code 5
 * from 11 to 70, so 4 years fits code 3 only.
 */
using System.Collections.Generic;
using System.Linq;

namespace BELBEFEN.DC.FEW.ValidationConstants
{
    /// <summary>
    /// Each code of the duration fields, with the whole years of service that its band runs from
    /// and to.
    /// </summary>
    public static class RuleLookupItemsList
    {
        private static readonly List<(int Code, int Type, int LowerLimit, int UpperLimit)> Items = new List<(int Code, int Type, int LowerLimit, int UpperLimit)>
        {
            (1, (int)TypeOfSubject.CurrentPosition, 0, 0),
            (2, (int)TypeOfSubject.CurrentPosition, 1, 2),
            (3, (int)TypeOfSubject.CurrentPosition, 3, 5),
            (4, (int)TypeOfSubject.CurrentPosition, 6, 10),
            (5, (int)TypeOfSubject.CurrentPosition, 11, 70),
            (1, (int)TypeOfSubject.FurtherEducation, 0, 0),
            (2, (int)TypeOfSubject.FurtherEducation, 1, 2),
            (3, (int)TypeOfSubject.FurtherEducation, 3, 5),
            (4, (int)TypeOfSubject.FurtherEducation, 6, 10),
            (5, (int)TypeOfSubject.FurtherEducation, 11, 70)
        };

        public static bool CheckWhetherLookupItemCodeExists(int code, int type)
            => Items.Any(i => i.Code == code && i.Type == type);

        /// <summary>
        /// First throws InvalidOperationException when no entry matches, so check
        /// CheckWhetherLookupItemCodeExists before asking for a limit; the same holds for
        /// GetUpperLimit.
        /// </summary>
        public static int GetLowerLimit(int code, int type)
            => Items.First(i => i.Code == code && i.Type == type).LowerLimit;

        public static int GetUpperLimit(int code, int type)
            => Items.First(i => i.Code == code && i.Type == type).UpperLimit;
    }
}
