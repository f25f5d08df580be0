/*
 * Holds one interest billing tracking header for a customer: dates, rate, subtotal, VAT and total,
 * print and email flags, and its detail lines through a single detail object and a list.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.AccountsReceivable
{
    public class IntBillTrackingEntity : BaseEntity
    {
     
        public IntBillTrackingEntity()
        {
            // The single detail object is created up front so it is never null on a new instance,
            // but IntBillTrackingDTEntityList is not created and starts null.
            intBillTrackingDTEntity = new IntBillTrackingDTEntity();
        }

        public long IntBillTrackID { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime IntFromDate { get; set; }
        public DateTime IntRunDate { get; set; }
        public string CustName { get; set; }
        public string UserName { get; set; }
        public decimal IntRate { get; set; }
        public decimal IntSubTotal { get; set; }
        public decimal IntVAT { get; set; }
        public decimal IntTotal { get; set; }
        public string TaxCode { get; set; }
        public string PartNumber { get; set; }
        public bool InvDueDate { get; set; }
        public bool CompoundedInt { get; set; }
        public bool Custom { get; set; }
        public string CustDesc { get; set; }
        public bool IsEmailed { get; set; }
        public bool IsPrinted { get; set; }

        public string DocNumber { get; set; }

        public IntBillTrackingDTEntity intBillTrackingDTEntity { get; set; }
        public List<IntBillTrackingDTEntity> IntBillTrackingDTEntityList { get; set; }
    }
}
