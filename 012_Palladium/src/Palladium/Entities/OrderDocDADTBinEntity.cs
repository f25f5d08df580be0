/*
 * Links a document line to a bin with a quantity and use count; all keys are non-nullable, so
 * unset IDs read as 0.
 */
using System;

namespace Palladium.Entities
{
    public class OrderDocDADTBinEntity : BaseEntity
    {
        public Int64 ID { get; set; }
        public string OrdDADocID { get; set; }
        public Int32 LineNo { get; set; }
        public Int64 BinID { get; set; }
        public decimal Qty { get; set; }
        public decimal UseCount { get; set; }
        public string InvIssReqDocID { get; set; }
    }
}
