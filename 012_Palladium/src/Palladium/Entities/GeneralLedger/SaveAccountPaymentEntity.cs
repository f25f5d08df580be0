/*
 * One payment line to be saved: document number, account, descriptions, line totals excluding tax,
 * tax amount and including tax, tax code, type, optional department, line number, reference,
 * project and a missing tax setup flag. Tax data appears twice, as an object and as a byte array,
 * and only the byte array reports changes.
 */
using System;

namespace Palladium.Entities.GeneralLedger
{
    public class SaveAccountPaymentEntity : BaseEntity
    {
        public string DocNumber { get; set; }
        public string Account { get; set; }
        public string Description { get; set; }
        public string LineComment { get; set; }
        public decimal LineTotExc { get; set; }
        public decimal LineTaxAmt { get; set; }
        public decimal LineTotInc { get; set; }
        public string TaxCode { get; set; }
        public object TaxObject { get; set; }
        #region Tax Byte
        /// <summary>
        /// Private auto-property backing TaxObj.
        /// </summary>
        private byte[] _taxObj { get; set; }
        public byte[] TaxObj
        {
            get { return _taxObj; }
            set
            {
                _taxObj = value;
                OnPropertyChanged("TaxObj");
            }
        }
        #endregion
        public int Type { get; set; }
        public int? Dept { get; set; }
        public int LineNo { get; set; }
        public string Reference { get; set; }
        public string ProjNumber { get; set; }
        public bool TaxNotSetup { get; set; }
    }
}
