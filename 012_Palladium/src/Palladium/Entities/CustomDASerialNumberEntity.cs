/*
 * One serial or lot row for a document line, keyed by DocID and LineNo, with part, location,
 * quantity, in and out status codes and an optional expiry.
 */
using System;

namespace Palladium.Entities
{
    public class CustomDASerialNumberEntity : BaseEntity
    {
        #region Public Property
        public string DocID { get; set; }
        public int LineNo { get; set; }
        public string UserName { get; set; }
        public DateTime UpdatedDate { get; set; }
        public int Type { get; set; }
        public string PartNumber { get; set; }
        public string Location { get; set; }
        public int StatusIn { get; set; }
        public decimal Qty { get; set; }
        public string SerialNumber { get; set; }
        /// <summary>
        /// ExpiryDate is not nullable, so when IsExpiryDate is false it still holds a date, which
        /// is DateTime.MinValue unless set.
        /// </summary>
        public bool IsExpiryDate { get; set; }
        public DateTime ExpiryDate { get; set; }
        public bool IsSerialLotType { get; set; }
        public int StatusOut { get; set; }
        public Object BinID { get; set; }
        #endregion
    }
}
