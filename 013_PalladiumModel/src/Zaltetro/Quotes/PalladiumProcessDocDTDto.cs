/*
 * One numbered detail line of a process document, linked to its header through ProcessDocID, with
 * part details, quantity, amounts and audit fields.
 */
using System;

namespace Palladium.Model.Zaltetro.Quotes
{
    public  class PalladiumProcessDocDTDto
    {
        public string ProcessDocID { get; set; }

        public int LineNo { get; set; }

        public string PartNumber { get; set; }

        public string PartDesc { get; set; }

        public decimal  QuotedQty { get; set; }

        /// <summary>
        /// All money fields on the line are decimals, unlike the double prices in JobServiceItem.
        /// </summary>
        public decimal PriceEaExc { get; set; }

        public decimal LineTotExc { get; set; }

        public decimal LineTaxAmt { get; set; }

        public decimal PriceEaInc { get; set; }

        public decimal LineTotInc { get; set; }

        public decimal LineDiscAmt { get; set; }

        public decimal BuyoutCost { get; set; }

        public string PartExtendedDesc { get; set; }

        public int TaxRateId { get; set; }

        public DateTime CreatedDate { get; set; }

        public DateTime UpdatedDate { get; set; }

        public string CreatedBy { get; set; }

        public string UpdatedBy { get; set; }

    }
}
