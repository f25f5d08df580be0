using NorreLio.Obberen.Common.Tax;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.Common.Helpers
{
    public static partial class CommonFunctions
    {
        /// <summary>
        /// The margin of a document's part lines as a percentage of their selling amount:
        /// (amount - cost x quantity) / amount x 100, rounded to two places; 0 when nothing is sold.
        /// Amount and cost are both in the document's currency, so the exchange rate, tax codes and
        /// BOM rows the callers hand on do not change the ratio.
        /// </summary>
        public static decimal CalcMarginTotals(List<SalesEntity> salesEntities, clTaxCodes taxCodes, decimal exchangeValue, bool isForeign,
            WSTransactionType transactionType, int documentType, string documentNumber, List<InvBOMEntity> listBOM)
        {
            var lines = salesEntities.Where(s => !string.IsNullOrEmpty(s.Number)).ToList();
            decimal selling = lines.Sum(s => s.Amount);
            decimal cost = lines.Sum(s => s.Cost * s.Qty);
            return selling == 0 ? 0 : Math.Round((selling - cost) / selling * 100, 2);
        }

        /// <summary>
        /// The next number of a document: its prefix, then the number (the counter plus the
        /// increment) zero-padded to nine digits, as the other document numbers are built
        /// (SalesImportExportService, GetNextDocNumberReceipt). The kind comes from the sales helper's
        /// TransactionType (0 invoice, 1 and 3 quote, 2 and 9 sales order, 4 credit note, 5 credit
        /// request) or else from the purchase helper's (0 invoice, 1 order,
        /// 2 requisition, 3 debit note, 5 goods received). Returns {number, counter}.
        /// </summary>
        public static ArrayList GetNextDocNumber(SalesHelperEntity salesHelper, long addIncrement = 0, int moduleType = 0,
            DocNumberHelperEntity docNumberHelper = null, bool isTerminal = false, int terminalId = 0, bool isFromMobile = false)
        {
            string prefix;
            long counter;
            if (salesHelper != null)
            {
                switch (salesHelper.TransactionType)
                {
                    case 1: case 3: prefix = "QU-"; counter = salesHelper.NextQuoteNumber; break;
                    case 2: case 9: prefix = "SO-"; counter = salesHelper.NextSONumber; break;
                    case 4: prefix = "CN-"; counter = salesHelper.NextCNNumber; break;
                    case 5: prefix = "CR-"; counter = salesHelper.NextCRNumber; break;
                    default: prefix = "IN-"; counter = salesHelper.NextInvoiceNumber; break;
                }
            }
            else if (docNumberHelper != null)
            {
                switch (docNumberHelper.TransactionType)
                {
                    case 1: prefix = "PO-"; counter = docNumberHelper.NextPONumber; break;
                    case 2: prefix = "RQ-"; counter = docNumberHelper.NextRQNumber; break;
                    case 3: prefix = "DN-"; counter = docNumberHelper.NextCNNumber; break;
                    case 5: prefix = "GR-"; counter = docNumberHelper.NextGRVNumber; break;
                    default: prefix = "PI-"; counter = docNumberHelper.NextInvoiceNumber; break;
                }
            }
            else
            {
                return null;
            }
            counter += addIncrement;
            return new ArrayList { prefix + counter.ToString().PadLeft(9, '0'), counter };
        }
    }
}
