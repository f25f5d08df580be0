/*
 * Stores tax settings for one PartNumber, including an override flag and code, a minimum tax
 * amount, and separate Kenya and Zambia tax codes; no rule linking the flags to their values runs
 * here.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class InvItemTaxEntity : BaseEntity
    {
        public long InvItemTaxId { get; set; }
        public string PartNumber { get; set; }
        public bool IsOverrideTax { get; set; }
        public string OverridingTaxCode { get; set; }
        public string KenyaItemTaxCode { get; set; }
        public bool IsUseMTV { get; set; }
        public decimal MinTaxAmount { get; set; }
        public string AffectedTaxCodes { get; set; }
        public DateTime RowInserted { get; set; }
        public DateTime RowUpdated { get; set; }
        public string ZambiaTaxCode { get; set; }
    }
}
