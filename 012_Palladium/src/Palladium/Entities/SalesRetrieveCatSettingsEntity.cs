namespace Palladium.Entities
{
    public class SalesRetrieveCatSettingsEntity
    {
        public string InstallSaleFC { get; set; }
        public string InstallSaleTaxCode { get; set; }
        public decimal ISDefDep { get; set; }
        public decimal ISDefIns { get; set; }
        public decimal ISDefFinChrge { get; set; }
        /// <summary>
        /// Unlike the other amounts, this one is nullable, so null means no value was supplied
        /// rather than zero.
        /// </summary>
        public decimal? ArrPenalty { get; set; }

        public string CustCategory { get; set; }
    }
}
