/*
 * Purchase summary row on BaseEntity carrying supplier, invoice number, receipt and payment type
 * codes, dates, item count, and taxable, tax and total amounts. salesDt is a string while cfmDt
 * and stockRlsDt are nullable DateTime. Only IsReject reports changes; every other property is a
 * plain auto-property.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities.AccountsPayable
{
    public class RptZRAPurchasesSummaryEntity : BaseEntity
    {
        public string TPIN { get; set; }
        public string VendName { get; set; }
        public string spplrTpin { get; set; }
        public string spplrNm { get; set; }
        public string spplrBhfId { get; set; }
        public int spplrInvcNo { get; set; }
        public string rcptTyCd { get; set; }
        public string pmtTyCd { get; set; }
        public string pmtType { get; set; }
        public DateTime? cfmDt { get; set; }
        public string salesDt { get; set; }
        public DateTime? stockRlsDt { get; set; }
        public int totItemCnt { get; set; }
        public decimal totTaxblAmt { get; set; }
        public decimal totTaxAmt { get; set; }
        public decimal totAmt { get; set; }
        public string remark { get; set; }
        private bool _isReject;
        /// <summary>
        /// The private field is set before OnPropertyChanged is called, so any handler reading
        /// IsReject during that call sees the new value.
        /// </summary>
        public bool IsReject
        {
            get => _isReject;
            set
            {
                _isReject = value;
                OnPropertyChanged(nameof(IsReject));
            }
        }
    }
}
