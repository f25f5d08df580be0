/*
 * Report row for one job: document id, date, user name, journal id, type, reference, customer name
 * and description, strWCCode with its description, job and manufactured quantities, part number
 * and unit cost. Nothing here computes a total from quantity and unit cost.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
	public class RptManJobStatusListReportEntity : BaseEntity
    {
        //tblManJob
        #region Contsract
        public string strJBDocID { get; set; }
		public DateTime dteDate { get; set; }
		//tblSysUsers
		public string strUserName { get; set; }
		public long lngJourID { get; set; }
		public int intType { get; set; }
		public string strReference { get; set; }
		public string strCustName { get; set; }
		public string strCustDesc { get; set; }
        public string strWCCode { get; set; }
		public string strWCDesc { get; set; }
		public decimal decJobQty { get; set; }
        public decimal decManQty { get; set; }
		public string strPartNumber { get; set; }
		public decimal decManUnitCost { get; set; }
        #endregion

    }
}
