/*
 * Holds four EOD decimal amounts: sale and credit turnover, plus sale and credit VAT.
 */
namespace Palladium.Common.Services
{
    public class EODAmountsRes
    {
        public decimal EOD_sale_turnover { get; set; }
        public decimal EOD_credit_turnover { get; set; }
        public decimal EOD_saleVAT { get; set; }
        public decimal EOD_creditVAT { get; set; }
    }
}
