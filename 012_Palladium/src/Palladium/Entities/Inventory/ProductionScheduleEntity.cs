/*
 * Holds one production schedule row as plain settable properties: the part and quantity to make,
 * its start, due, required and completed dates, location, linked document IDs and customer
 * details. Nothing here links one field to another.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class ProductionScheduleEntity
    {
       
        public string PartNumber { get; set; }
        public decimal ReqQty { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime DueDate { get; set; }
        public string ProdNumber { get; set; }
        public string InvWODocID { get; set; }
        public string Desc { get; set; }
        public string LocName { get; set; }
        public bool Disassemble { get; set; }
        public bool Completed { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so an unset completion date reads as DateTime.MinValue rather
        /// than null; Completed is kept as a separate flag.
        /// </summary>
        public DateTime CompletedDate { get; set; }
        public decimal ManQty { get; set; }
        public string AsmDocID { get; set; }
        public string InvWCCode { get; set; }
        public decimal QtyToUse { get; set; }
        public string OrdDocID { get; set; }
        public string CustName { get; set; }
        public string CustDesc { get; set; }
        public string Notes { get; set; }
        public bool IsCleared { get; set; }
        public DateTime RequiredDate { get; set; }
        public string JBDocID { get; set; }
        public string Subject { get; set; }
        public Int32 Type { get; set; }
    }
}
