/*
 * Row of a serial and lot report covering part, serial, user and update date, document line,
 * quantity, location, byte type and status codes, customer or vendor name, and expiry.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class RptSerialLotReportEntity
    {
        public long lngID { get; set; }
        public string strPartNumber { get; set; }
        public string strDesc { get; set; }
        public string strSerialNumber { get; set; }
        public string strUserName { get; set; }
        public DateTime dteUpdatedDate { get; set; }
        public byte intType { get; set; }
        public string strDocID { get; set; }
        public int intLineNo { get; set; }
        public decimal decQty { get; set; }
        public string strLocation { get; set; }
        public byte intStatus { get; set; }
        public string CustVendName { get; set; }
        /// <summary>
        /// Nullable, so null means the row has no date; bitExpiryDate is a separate flag and is not
        /// derived from it.
        /// </summary>
        public DateTime? dteExpiryDate { get; set; }
        public bool bitExpiryDate { get; set; }
    }
}
