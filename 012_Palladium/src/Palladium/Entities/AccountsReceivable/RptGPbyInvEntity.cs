/*
 * Holds one report row per invoice line with date, document, customer text, name, quantity, part,
 * revenue and cost; no margin is computed here.
 */
using System;

namespace Palladium.Entities.AccountsReceivable
{
    public class RptGPbyInvEntity : BaseEntity
    {
        public DateTime Date { get; set; }

        public string Document { get; set; }

        public string CustDesc { get; set; }

        public string Name { get; set; }

        public decimal Quantity { get; set; }

        public string Part { get; set; }

        public decimal Revenue { get; set; }

        public decimal Cost { get; set; }
    }
}
