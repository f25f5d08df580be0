/*
 * Holds one serial or lot entry for a line of the OrdPGDocID document, with quantity, unit,
 * expiry, bin and put-away quantity. ExpiryDate is nullable and IsExpiryDate is a separate flag.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class OrderDocPGDTSerialEntity : BaseEntity
    {
      
        public string OrdPGDocID { get; set; }
    
        public int LineNo { get; set; }

        public string SerialNumber { get; set; }
 
        public decimal Qty { get; set; }

        public string Unit { get; set; }

        public long ID { get; set; }
    
        public bool IsExpiryDate { get; set; }

        public DateTime? ExpiryDate { get; set; }

        public int SerialLotType { get; set; }

        public long BinID { get; set; }

        public decimal PutAwayQty { get; set; }

    
    }
}
