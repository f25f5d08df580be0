/*
 * Holds one serial or lot entry for a GRV line, keyed by two document IDs and a line number, with
 * quantity, unit, expiry, bin and put-away quantity.
 */
using System;
using System.Data.Common;

namespace Palladium.Entities.AccountsPayable
{
    public class GRVDocDTSerialEntity : BaseEntity
    {
        public string GRVOrderDocID { get; set; }
        
        public string GRVDocID { get; set; }
        
        public int LineNumber { get; set; }
        
        public string SerialNumber { get; set; }
       
        public int SerialLotType { get; set; }
        
        public decimal Qty { get; set; }
       
        public string Unit { get; set; }
        
        public long ID { get; set; }
        
        public bool IsExpiry { get; set; }
      
        /// <summary>
        /// Nullable, so an entry can leave it null. IsExpiry is a separate flag that nothing here
        /// ties to this value.
        /// </summary>
        public DateTime? ExpiryDate { get; set; }

        public string SerialPartString { get; set; }
     
        public int SerialType { get; set; }

        public long BinID { get; set; }

        public decimal PutAwayQty { get; set; }
    }
}
