/*
 * Carries the filters for a vendor picker, covering the active and invoice flags, currency codes,
 * option, user and foreign-currency revaluation inputs.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class GetVendorPickerFormDataSetEntity : BaseEntity
    {
        public bool IsActive { get; set; }
        public bool IsInvoice { get; set; }
        public string HomeCurrencyCode { get; set; }
        public string SQCurrency { get; set; }
        public int Option { get; set; }
        public string SQUserName { get; set; }
        public bool IsForeignCurrencyRevaluation { get; set; }
        /// <summary>
        /// RevaluationDate may be null. lstGridAccount is null until assigned, because no
        /// constructor creates it.
        /// </summary>
        public DateTime? RevaluationDate { get; set; }
        public List<string> lstGridAccount { get; set; }
    }
}
