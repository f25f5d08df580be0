/*
 * Report row for one job: document id, system, journal and required dates, BOM revision date, user
 * name, part with unit and description, job and BOM quantities, location, reference, customer,
 * strWCCode with its description, and type. dteRevDate is the only nullable date, so it can be
 * null while the others cannot.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
   public class RptManWorkInProgresstblManJobReportEntity
    {
        #region Contsract
        public string strJBDocID { get; set; }
        public DateTime dteSystemDate { get; set; }
        public DateTime dteJournalDate { get; set; }
        public DateTime dteRequired { get; set; }
        //tblManBOM
        public DateTime? dteRevDate { get; set; }
        //tblSysUsers
        public string strUserName { get; set; }
        public string strPartNumber { get; set; }
        public string strUnit { get; set; }
        public decimal decQty { get; set; }
        public decimal decBOMQty { get; set; }
        public string strDesc { get; set; }
        public string strLocation { get; set; }
        public string strReference { get; set; }
        public string strCustName { get; set; }
        public string strWCCode { get; set; }
        public string strWCDesc { get; set; }
        public int intType { get; set; }
        #endregion
    }
}
