using System.Collections;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;

namespace Palladium.Common.Helpers
{
    public static partial class CommonFunctions
    {
        /// <summary>
        /// A document number as every service writes it: the document prefix, then the user's (or
        /// terminal's) own prefix and a dash when there is one, then the counter plus addIncrement
        /// zero-padded to nine digits. For example 41 + 1 with "AB" gives "SO-AB-000000042".
        /// </summary>
        private static string FormatDocNumber(string docPrefix, string userPrefix, long number)
        {
            string prefix = !string.IsNullOrWhiteSpace(userPrefix) ? userPrefix + "-" : string.Empty;
            return docPrefix + prefix + number.ToString().PadLeft(9, '0');
        }

        /// <summary>
        /// The next number of one document kind: element 0 is the number, element 1 the counter it
        /// used. The module and document names of the kind are not needed to build it.
        /// </summary>
        public static ArrayList GetDocumentNumber(long nextNumber, string userPrefix, string docPrefix, string moduleName, string documentName, long addIncrement = 0)
        {
            long number = nextNumber + addIncrement;
            return new ArrayList { FormatDocNumber(docPrefix, userPrefix, number), number };
        }

        /// <summary>
        /// The receipt number ("RC-") of the counter plus addIncrement, with the user's or
        /// terminal's receipt prefix.
        /// </summary>
        public static string GetNextDocNumberReceipt(long addIncrement, long nextRCNumber, string userRCNumber = "")
        {
            return FormatDocNumber("RC-", userRCNumber, nextRCNumber + addIncrement);
        }

        /// <summary>
        /// The next number of a sales document (sales given; moduleType is its DocType: invoices
        /// "IN-", or "CN-" for a negative total; orders "SO-", or "CR-" for a negative total; quotes
        /// "QU-") or of a purchase document (docNumberHelper given; its TransactionType is the
        /// APPurchaseType). A document with IsFixDocNumber keeps its number. On a terminal the
        /// terminal id stands in for the user's prefix. Element 0 is the number; the purchase form
        /// also hands back the counter used.
        /// </summary>
        public static ArrayList GetNextDocNumber(SalesHelperEntity sales, long addIncrement = 0, int moduleType = 0, DocNumberHelperEntity docNumberHelper = null, bool isTerminal = false, int terminalId = 0, bool isFromMobile = false)
        {
            string terminal = isTerminal && terminalId > 0 ? terminalId.ToString() : null;
            if (sales != null)
            {
                if (sales.IsFixDocNumber && !string.IsNullOrEmpty(sales.DocumentNumber))
                {
                    return new ArrayList { sales.DocumentNumber };
                }
                bool credit = sales.Total < 0;
                switch ((DocType)moduleType)
                {
                    case DocType.Invoices:
                        return new ArrayList { credit ? FormatDocNumber("CN-", terminal ?? sales.CNNumber, sales.NextCNNumber + addIncrement)
                                                      : FormatDocNumber("IN-", terminal ?? sales.InvNumber, sales.NextInvoiceNumber + addIncrement) };
                    case DocType.Orders:
                        return new ArrayList { credit ? FormatDocNumber("CR-", terminal ?? sales.CRNumber, sales.NextCRNumber + addIncrement)
                                                      : FormatDocNumber("SO-", terminal ?? sales.SONumber, sales.NextSONumber + addIncrement) };
                    case DocType.Quotes:
                        return new ArrayList { FormatDocNumber("QU-", terminal ?? sales.QuoteNumber, sales.NextQuoteNumber + addIncrement) };
                    default:
                        return null;
                }
            }
            if (docNumberHelper == null)
            {
                return null;
            }
            if (docNumberHelper.IsFixDocNumber && !string.IsNullOrEmpty(docNumberHelper.DocumentNumber))
            {
                return new ArrayList { docNumberHelper.DocumentNumber };
            }
            var purchases = docNumberHelper.purchasesHelper;
            switch ((APPurchaseType)docNumberHelper.TransactionType)
            {
                case APPurchaseType.PurchaseOrder:
                    return GetDocumentNumber(docNumberHelper.NextPONumber, terminal ?? docNumberHelper.PONumber, "PO-", "PurchaseOrder", "PurchaseOrder", addIncrement);
                case APPurchaseType.Requisition:
                    return GetDocumentNumber(docNumberHelper.NextRQNumber, terminal ?? docNumberHelper.RQNumber, "RQ-", "Requisition", "Requisition", addIncrement);
                case APPurchaseType.GoodsReceiving:
                    return GetDocumentNumber(docNumberHelper.NextGRVNumber, terminal ?? docNumberHelper.GRVNumber, "GR-", "GoodsReceiving", "GoodsReceiving", addIncrement);
                case APPurchaseType.PurchaseInvoice:
                    if (purchases == null) return null;
                    return docNumberHelper.Total < 0
                        ? GetDocumentNumber(purchases.NextDNNumber, terminal ?? purchases.DNNumber, "DN-", "PurchaseReturns", "PurchaseReturns", addIncrement)
                        : GetDocumentNumber(purchases.NextPINumber, terminal ?? purchases.PINumber, "PI-", "PurchaseInvoice", "PurchaseInvoice", addIncrement);
                case APPurchaseType.PurchaseReturns:
                    if (purchases == null) return null;
                    return GetDocumentNumber(purchases.NextDNNumber, terminal ?? purchases.DNNumber, "DN-", "PurchaseReturns", "PurchaseReturns", addIncrement);
                default:
                    return null;
            }
        }
    }
}
