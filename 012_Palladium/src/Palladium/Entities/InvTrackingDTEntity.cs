/*
 * Carries one inventory tracking line as plain BaseEntity auto-properties, none of which raises
 * change notification. It holds quantity, value, revenue and cost figures, flags and a bin id.
 */
using System;

namespace Palladium.Entities
{
    public class InvTrackingDTEntity : BaseEntity
    {
        /// <summary>
        /// InvTrackID and ID are separate Int64 values, and this class does not link them.
        /// </summary>
        public Int64 InvTrackID { get; set; }
        public string PartNumber { get; set; }
        public string LocName { get; set; }
        public Int32 LineNo { get; set; }
        public string Source { get; set; }
        /// <summary>
        /// Qty, QtyIn and QtyOut are independent, so nothing keeps Qty equal to QtyIn minus QtyOut.
        /// The same holds for Value, ValueIn and ValueOut, and for OnHand and NewOnHand.
        /// </summary>
        public Decimal Qty { get; set; }
        public Decimal QtyIn { get; set; }
        public Decimal QtyOut { get; set; }
        public Decimal Value { get; set; }
        public Decimal ValueIn { get; set; }
        public Decimal ValueOut { get; set; }
        public Decimal Revenue { get; set; }
        public Decimal COGS { get; set; }
        public Int64 ID { get; set; }
        public bool IsService { get; set; }
        public Decimal Variance { get; set; }
        public Decimal OnHand { get; set; }
        public Decimal NewOnHand { get; set; }
        public bool IsNegTrans { get; set; }
        public bool IsOpRev { get; set; }
        public bool IsOpExpC { get; set; }
        public bool IsOpExpV { get; set; }
        public bool IsDiscountTax { get; set; }
        public Decimal StandardCost { get; set; }
        public Decimal LastPPUnit { get; set; }
        public long BinId { get; set; }
    }
}
