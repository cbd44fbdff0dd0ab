using System;
using System.Collections.Generic;

namespace BELBEFEN.DC.FEW.ValidationConstants
{
    /// <summary>
    /// The collection year 2023-24 and the code sets that the rules read; the sub-role sets do not
    /// overlap.
    /// </summary>
    public static class RuleLookupValues
    {
        public static readonly DateTime AcademicYearStart = new DateTime(2023, 8, 1);

        public static readonly DateTime AcademicYearEnd = new DateTime(2024, 7, 31);

        public static readonly HashSet<int> PermanentContractTypes = new HashSet<int> { 1, 2 };

        public static readonly HashSet<int> SeniorLeaderSubRoles = new HashSet<int> { 1, 2, 3 };

        public static readonly HashSet<int> ManagerSubRoles = new HashSet<int> { 4, 5, 6 };

        public static readonly HashSet<int> TeacherSubRoles = new HashSet<int> { 7, 8, 9 };

        public static readonly HashSet<int> SupportSubRoles = new HashSet<int> { 10, 11, 12 };

        public static readonly HashSet<int> AdministrationSubRoles = new HashSet<int> { 13, 14 };
    }
}
