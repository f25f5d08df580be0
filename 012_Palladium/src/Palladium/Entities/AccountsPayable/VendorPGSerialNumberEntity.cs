/*
 * Serial or lot number record on BaseEntity for one document line, keyed by DocID and LineNo. It
 * holds user and update date, part, location, quantity, serial number, expiry flag and date, type
 * and status codes, bin and dimension info.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class VendorPGSerialNumberEntity : BaseEntity
    {
        //GRVList
        public string DocID { get; set; }
        public int LineNo { get; set; }

        public string UserName { get; set; }
        public DateTime UpdatedDate { get; set; }
        public int Type { get; set; }
        public string PartNumber { get; set; }
        public string Location { get; set; }
        public decimal Qty { get; set; }
        public string SerialNumber { get; set; }
        public bool IsExpiryDate { get; set; }
        public DateTime ExpiryDate { get; set; }
        public int SerialLotType { get; set; }
        public int Status { get; set; }
        /// <summary>
        /// BinID is typed object, so readers must cast it to whatever type the writer stored.
        /// </summary>
        public object BinID { get; set; }

        public bool IsDimensionExists { get; set; }
        public string DimensionExists { get; set; }

        public decimal SerialLotQty { get; set; }
    }
}
