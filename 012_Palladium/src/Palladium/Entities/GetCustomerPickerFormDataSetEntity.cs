/*
 * Carries the filters for a customer picker: active and invoice flags, currency codes, option,
 * user, consolidation, search text with exact-match, paging and foreign-currency revaluation
 * inputs.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class GetCustomerPickerFormDataSetEntity : BaseEntity
    {

        public bool IsActive { get; set; }
        public bool IsInvoice { get; set; }
        public string HomeCurrencyCode { get; set; }
        public string SQCurrency { get; set; }
        public int Option { get; set; }
        public string SQUserName { get; set; }
        public int Consolidated { get; set; }
        public string SearchText { get; set; }
        public bool IsExactMatch { get; set; }
        public int PageSize { get; set; }
        public int PageIndex { get; set; }
        public bool IsForeignCurrencyRevaluation { get; set; }
        /// <summary>
        /// Stays null when no revaluation date was given. lstGridAccount is also null until
        /// assigned, not an empty list.
        /// </summary>
        public DateTime? RevaluationDate { get; set; }
        public List<string> lstGridAccount { get; set; }
    }
}
