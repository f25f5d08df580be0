/*
 * Holds one tax line's rate, inclusion and exemption flags, input amount, tax codes, a TaxAmount
 * and a LineNotValid marker. It has no base class, and nothing here computes TaxAmount from the
 * rate.
 */
namespace Palladium.Entities
{
  public  class TaxLineEntity
    {
        public string TaxAuthorities { get; set; }

        public string Status { get; set; }

        public decimal Rate { get; set; }

        public bool IsIncluded { get; set; }

        public bool IsItemExempt  { get; set; }

        public bool IsSourceExempt { get; set; }

        public decimal TaxAmount { get; set; }

        public decimal InputLineAmount { get; set; }

        public string InputTaxCode { get; set; }

        public string ReadTaxCode { get; set; }

        public bool LineNotValid { get; set; }

    }
}
