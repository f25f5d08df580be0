/*
 * Holds one salesperson list row: name, address, phone, fax and email, decYTDSales, inactive flag,
 * update and since dates, and notes. Not a BaseEntity, so it raises no change notices.
 */
using System;

namespace Palladium.Entities.AccountsReceivable
{
    public class SalesPersonsListEntity
    {
        public string strSalesName { get; set; }
        public string strStreet1 { get; set; }

        public string strStreet2 { get; set; }

        public string strCity { get; set; }

        public string strProvince { get; set; }
        public string strPostal { get; set; }

        public string strPhone { get; set; }

        public string strCellPhone { get; set; }

        public string strFax { get; set; }

        public string strEmail { get; set; }

        public decimal decYTDSales { get; set; }

        public bool bitInactive { get; set; }

        public DateTime dteUpdated { get; set; }

        public DateTime dteSince { get; set; }

        public string strNotes { get; set; }
    }
}
