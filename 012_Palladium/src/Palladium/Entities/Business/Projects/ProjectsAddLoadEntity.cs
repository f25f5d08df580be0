/*
 * Holds the values for a project record as plain auto-properties on BaseEntity, with no computed
 * members and no notification on set. Twelve Proj strings and twelve Proj…bit flags share numbers,
 * and twelve strField strings sit beside dteField11 and dteField12. Nothing in the class ties a
 * string to its flag or field, so any link between them is not enforced here.
 */
using NorreLio.Obberen.Common.Settings;
using System;

namespace Palladium.Entities.Business.Projects
{
    public class ProjectsAddLoadEntity : BaseEntity
    {
        #region Properties

        public string Proj1 { get; set; }
        public string Proj2 { get; set; }
        public string Proj3 { get; set; }
        public string Proj4 { get; set; }
        public string Proj5 { get; set; }
        public string Proj6 { get; set; }
        public string Proj7 { get; set; }
        public string Proj8 { get; set; }
        public string Proj9 { get; set; }
        public string Proj10 { get; set; }
        public string Proj11 { get; set; }
        public string Proj12 { get; set; }
        /// <summary>
        /// For the numbered flags Proj1bit to Proj12bit, false is also the default for an unset
        /// flag, so an unset flag and an explicitly false one look the same.
        /// </summary>
        public bool Proj1bit { get; set; }
        public bool Proj2bit { get; set; }
        public bool Proj3bit { get; set; }
        public bool Proj4bit { get; set; }
        public bool Proj5bit { get; set; }
        public bool Proj6bit { get; set; }
        public bool Proj7bit { get; set; }
        public bool Proj8bit { get; set; }
        public bool Proj9bit { get; set; }
        public bool Proj10bit { get; set; }
        public bool Proj11bit { get; set; }
        public bool Proj12bit { get; set; }
        public string strProjNumber { get; set; }

        public string strProjName { get; set; }
        public string strCustName { get; set; }
        /// <summary>
        /// uidCenterID is nullable and can be left null, unlike uidProjID, which always holds some
        /// Guid.
        /// </summary>
        public Guid? uidCenterID { get; set; }
        /// <summary>
        /// These are Byte members, so their values run from 0 to 255, and wider integers need an
        /// explicit conversion before assignment.
        /// </summary>
        public Byte intProjType { get; set; }
        public Byte intStatus { get; set; }
        /// <summary>
        /// The DateTime members here are non-nullable, so a date that was never set reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime dteSubmitted { get; set; }
        public DateTime dteAccepted { get; set; }
        public DateTime dteBegins { get; set; }
        public DateTime dteEstComplete { get; set; }
        public DateTime dteActComplete { get; set; }
        public decimal decDeposit { get; set; }
        public DateTime dteDepRec { get; set; }
        /// <summary>
        /// Retention has both an amount and a percent, each with its own flag, and the class does
        /// not stop both flags from being true.
        /// </summary>
        public bool bitRetainAmt { get; set; }
        public decimal decRetainAmt { get; set; }
        public bool bitRetainPct { get; set; }
        public decimal decRetainPct { get; set; }
        public DateTime dteRetainEstRcpt { get; set; }
        public DateTime dteRetainActRcpt { get; set; }
        public string strField1 { get; set; }
        public string strField2 { get; set; }
        public string strField3 { get; set; }
        public string strField4 { get; set; }
        public string strField5 { get; set; }
        public string strField6 { get; set; }
        public string strField7 { get; set; }
        public string strField8 { get; set; }
        public string strField9 { get; set; }
        public string strField10 { get; set; }
        public string strField11 { get; set; }
        public string strField12 { get; set; }
        public DateTime dteField11 { get; set; }
        public DateTime dteField12 { get; set; }
        public string strNotes { get; set; }
        public Guid uidProjID { get; set; }
        public string strSalesName{get;set;}
        #endregion
    }

}
