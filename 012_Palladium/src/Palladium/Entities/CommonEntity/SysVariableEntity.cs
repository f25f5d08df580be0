/*
 * Holds company date settings, namely the earliest allowed date, current and last year bounds and
 * session date, with the company name and flags for inventory adjustments and departments; unset
 * dates read DateTime.MinValue.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class SysVariableEntity
    {
        public DateTime dteEarliestAllowed { get; set; }
        public DateTime dteCurrentYearEnds { get; set; }
        public DateTime dteCurrentYearBegan { get; set; }
        public DateTime dteLYStarted { get; set; }
        public DateTime dteLYEnded { get; set; }
        public string PL_CurrentCompanyName { get; set; }
        public bool blnInvAdjDisallowed { get; set; }
        public DateTime dteSessionDate { get; set; }
        public bool PL_DepartmentsEnabled { get; set; }
    }
}
