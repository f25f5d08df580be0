/*
 * Carries one row of an inventory report in which several values come in two or three forms. For
 * example, OnHand appears as OnHand, decOnHand and decSumOnHand, and there are also str-prefixed
 * copies of the part and description. Each form is an independent auto-property, so filling one
 * never fills the others. Callers and report layouts must read the one their query actually set.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class RptInvSynEntity : BaseEntity
    {

        public string Code { get; set; }
        public byte Type { get; set; }
        public long LngId { get; set; }
        public string PartNumber { get; set; }
        public string strPartNumber { get; set; }
        public string Description { get; set; }
        public string strDesc { get; set; }
        public string Location { get; set; }
        public string strLocName { get; set; }
        public decimal Available { get; set; }
        public decimal decSumAvail { get; set; }
        public decimal decAvail { get; set; }
        public decimal Allocated { get; set; }
        public decimal decSumAlloc { get; set; }
        public decimal decAlloc { get; set; }
        public decimal OnHand { get; set; }
        public decimal decSumOnHand { get; set; }
        public decimal decOnHand { get; set; }
        public decimal UnitCost { get; set; }
        public decimal Value { get; set; }
        public decimal decSumValue { get; set; }
        public decimal decValue { get; set; }
        public string Grouping { get; set; }
        public string OrderbyCol { get; set; }
        public decimal Manufacture { get; set; }
        public decimal decSumManuf { get; set; }
        public decimal decManuf { get; set; }
        public string LocName { get; set; }
        public int intType { get; set; }
        public decimal decQty { get; set; }
        public decimal decSumQty { get; set; }
        /// <summary>
        /// ExpiryDate, dteJournalDate and Date are non-nullable, so unset values read as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime ExpiryDate { get; set; }
        /// <summary>
        /// DimensionExist is a string rather than a bool.
        /// </summary>
        public string DimensionExist { get; set; }
        public string Dimension { get; set; }
        public DateTime dteJournalDate { get; set; }
        public DateTime Date { get; set; }

    }
}
