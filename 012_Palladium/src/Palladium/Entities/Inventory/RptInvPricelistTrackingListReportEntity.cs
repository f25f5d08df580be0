/*
 * Records one price list change for the tracking report: the part and price list, the user and
 * source of the change, the price before and after, and the start and finish dates of the period.
 */
using System;


namespace Palladium.Entities.Inventory
{
    public class RptInvPricelistTrackingListReportEntity
    {
       
        public string strPartNumber { get; set; }
        public string strDesc { get; set; }
        public DateTime dteUpdatedDate { get; set; }
        public string strUserName { get; set; }
        public string strSource { get; set; }
        public string strPricelist { get; set; }
        public string strPricelistDesc { get; set; }
        public decimal decPriceFrom { get; set; }
        public decimal decPriceTo { get; set; }
        public DateTime dteStartDate { get; set; }
        public DateTime dteFinishDate { get; set; }
       
    }
}
