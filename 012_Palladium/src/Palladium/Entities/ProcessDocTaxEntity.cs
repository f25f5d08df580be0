namespace Palladium.Entities
{
    /// <summary>
    /// One tax of a workshop document (ProcessDocEntity.Taxes): its tax code's ID and value, as
    /// the workshop's tax rows (CreateQuotationService's CreateSqlDataRecordsForTaxDT) send them.
    /// </summary>
    public class ProcessDocTaxEntity
    {
        public ProcessDocTaxCodeEntity TaxCode { get; set; } = new ProcessDocTaxCodeEntity();
    }

    public class ProcessDocTaxCodeEntity
    {
        public long TaxID { get; set; }
        public decimal? Value { get; set; }
    }
}
