using Palladium.Common.Enums;
using Palladium.Entities;
using System;
using System.Linq;

namespace Palladium.BusinessService.PointOfSale
{
    public partial class POSDashboardService
    {
        // Receipt numbering state of the sale being recorded, as SalesHelperService keeps it.
        public bool IsDuplicateReceiptNumber = false;
        public string RecNum;

        /// <summary>
        /// Saves what the Kenya fiscal device signed for the document, through the procedure the
        /// Zambia details go through: a credit note when the document is not an invoice, the
        /// device's request and response, its invoice number and its control-unit serial.
        /// </summary>
        public string AddEFDInvoiceDetailsKenya(KenyaCountryTransactionHelperEntity kenyaEntity, ReceiptStatusEntity receiptStatusEntity)
        {
            return AddEFDDetails(kenyaEntity.DocNumber, kenyaEntity.IsInvoice, receiptStatusEntity.Request, receiptStatusEntity.Response,
                receiptStatusEntity.InvoiceNum, receiptStatusEntity.SerialNumber);
        }

        /// <summary>
        /// Saves what the Mauritius revenue authority answered for the document, as for Kenya.
        /// </summary>
        public string AddEFDInvoiceDetailsForMauritius(MauritiusCountryTransactionHelperEntity.MauritiusTransactionHelperEntity mauritiusEntity,
            MauritiusCountryTransactionHelperEntity.MRAReceiptStatusEntity receiptStatusEntity)
        {
            return AddEFDDetails(mauritiusEntity.DocNumber, mauritiusEntity.IsInvoice, receiptStatusEntity.Request, receiptStatusEntity.Response,
                receiptStatusEntity.InvoiceNum, null);
        }

        private string AddEFDDetails(string docNumber, bool isInvoice, string request, string response, string receiptNumber, string sdcId)
        {
            _dBContext.ProcedureName = "AddEFDInvoiceDetails";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("InvoiceDoc", docNumber);
            _dBContext.AddParameters("TransactionType", (int)(isInvoice ? EFDTransactionType.Normal : EFDTransactionType.CreditNote));
            _dBContext.AddParameters("RequestData", request ?? (object)DBNull.Value);
            _dBContext.AddParameters("ResponseData", response ?? (object)DBNull.Value);
            _dBContext.AddParameters("RcptNo", receiptNumber ?? (object)DBNull.Value);
            _dBContext.AddParameters("StrsdcId", sdcId ?? (object)DBNull.Value);
            _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return "Done";
        }
    }
}
