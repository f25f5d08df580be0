/*
 * Department sales totals per NODE and reporting date, with the original month and year kept as
 * separate ints; amounts are double and the class has no base type.
 */
using System;

namespace Palladium.Entities.CommonEntity.GAAP
{
    /// <summary>
    /// Has no constructor, so every field starts at its default: null strings, zero numbers and
    /// DateTime.MinValue.
    /// </summary>
    public class GAAPSAGEEVOSALES
    {
        #region Property Declaration
        //[StoreID]
        public string NODE { get; set; }

        //[Date]
        public DateTime REPORTDATE { get; set; }

        //[GAAPAccount]
        public string PASTELDEPARTMENT { get; set; }

        //[DebitAmount]
        public double EXCLTOTAL { get; set; }

        //[CreditAmount]
        public double TAXTOTAL { get; set; }

        //[GLContraAccount]
        public string CONTRADEPARTMENT { get; set; }

        //[DepartmentCode]
        public int DEPARTMENTCODE { get; set; }

        //[Original Month of Department]
        public int ORIGINALMONTH { get; set; }

        //[Original Year of Department]
        public int ORIGINALYEAR { get; set; }

        //[DepartmentDescription]
        public string DEPARTMENTNAME { get; set; }

        #endregion
    }
}
