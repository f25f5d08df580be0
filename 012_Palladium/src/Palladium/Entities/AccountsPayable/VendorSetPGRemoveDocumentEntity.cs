/*
 * Bundles one vendor document's data on BaseEntity: user, document number and date, vendor number
 * and currency, department, exchange rate, and sub, VAT and grand totals. It also carries the
 * WHReceivingEntity grid rows, serial entries, bin extension rows and a clTaxCodes object.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using NorreLio.Obberen.Common.Tax;

namespace Palladium.Entities.AccountsPayable
{
    public class VendorSetPGRemoveDocumentEntity : BaseEntity
    {
        public string UserName { get; set; }
        public string DocNumber { get; set; }
        public List<VendorPGSerialNumberEntity> SerialUserDataEntity { get; set; }

        public DateTime DocDate { get; set; }
        public ObservableCollection<WHReceivingEntity> GridData { get; set; }
        public string VendNumber { get; set; }
        public int DocumentDepartment { get; set; }
        public decimal ExchangeRate { get; set; }
        public decimal SubTotal { get; set; }
        public decimal VATTotal { get; set; }
        public decimal GrandTotal { get; set; }
        /// <summary>
        /// ExceptionData holds an Exception as an ordinary property; nothing here throws it.
        /// </summary>
        public Exception ExceptionData { get; set; }
        public string VendCurrencyCode { get; set; }
        public bool IsForeign { get; set; }

        public clTaxCodes TaxCodes { get; set; }

        public List<InvExtBinEntity> ListInvBinExtRowId { get; set; }

    }
}
