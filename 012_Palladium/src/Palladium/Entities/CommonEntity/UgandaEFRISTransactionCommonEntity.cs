/*
 * Gathers one transaction for EFRIS: the user and customer identity, credit request, credit note
 * and invoice document numbers, approval state and recall id, decimal tax, net and gross totals, a
 * system time and its line items.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.CommonEntity
{
    public class UgandaEFRISTransactionCommonEntity
    {
        /// <summary>
        /// A public field created empty with each instance, so lines can be added at once without a
        /// null check.
        /// </summary>
        public List<UgandaEFRISLineItemEntity> LineItems = new List<UgandaEFRISLineItemEntity>();

        public string UserName { get; set; }
        public string CustomerNumber { get; set; }
        public string CustomerName { get; set; }
        public string CRReferenceNo { get; set; }
        public string CRInvoiceNo { get; set; }
        public string CRDocNo { get; set; }
        public string CNDocNo { get; set; }
        public string INDocNo { get; set; }
        public bool IsCRApproved { get; set; }
        public string CreditRequestRecallId { get; set; }
        public string CustomerVATNo { get; set; }
        public string RefrenceOrNIN { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal NetAmount { get; set; }
        public decimal GrossAmount { get; set; }
        public DateTime SystemDatetime { get; set; }
    }
}
