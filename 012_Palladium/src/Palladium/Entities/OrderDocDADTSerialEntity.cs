/*
 * Holds one serial or lot record tied to a document line by OrdDADocID and LineNo, with its
 * quantity, unit, part, location, bin and status values. All members are auto-properties with no
 * checks. ExpiryDate and BinID are nullable, so null marks an unset value. IsExpiryDate is stored
 * separately from whether ExpiryDate actually has a value.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities
{
    public class OrderDocDADTSerialEntity
    {


        public string OrdDADocID { get; set; }
        public int LineNo { get; set; }
        public string SerialNumber { get; set; }
        public decimal Qty { get; set; }
        public string Unit { get; set; }
        public long ID { get; set; }
        public bool IsExpiryDate { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public int SerialLotType { get; set; }
        public decimal TotalCount { get; set; }
        public string InvIssReqDocID { get; set; }
        public string Status { get; set; }
        public bool IsDimensionExist { get; set; }
        public string Dimension { get; set; }
        public string PartNumber { get; set; }
        public string Location { get; set; }
        public long? BinID { get; set; }
        public int StatusInvoice { get; set; }
        public string BinCode { get; set; }
    }
}
