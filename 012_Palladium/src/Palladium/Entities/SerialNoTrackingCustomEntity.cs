/*
 * Records one serial-number tracking row for a part: location, quantity and unit, optional expiry,
 * dimension and bin, plus the document, user, time, type and status of the entry. Unlike most
 * entities here it has no base class, and every member is a plain auto-property with no change
 * report.
 */
using System;

namespace Palladium.Entities
{
    public class SerialNoTrackingCustomEntity
    {
        public string PartNumber { get; set; }
        
        public string SerialNumber { get; set; }

        public int LineNumber { get; set; }

        public string Location { get; set; }

        public decimal Quantity { get; set; }

        public string Unit { get; set; }

        public bool IsExpiryDateExists { get; set; }

        public Nullable<DateTime> ExpiryDate { get; set; }

        public int SerialLotType { get; set; }

        public bool IsDimensionExists { get; set; }

        public string Dimension { get; set; }

        public string DocID { get; set; }

        public string UserName { get; set; }

        public DateTime UpdatedDate { get; set; }

        public int Type { get; set; }

        public int Status { get; set; }

        public decimal SerialLotQty { get; set; }

        public bool LastDocLen { get; set; }

        public long BinId { get; set; }
    }
}
