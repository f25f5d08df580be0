using NorreLio.Obberen.Common.Tax;
using Palladium.Common.Enums;
using Palladium.Entities;
using System;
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
    }
}
