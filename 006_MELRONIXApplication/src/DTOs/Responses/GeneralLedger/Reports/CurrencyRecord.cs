/*
 * Holds a currency code and a flag marking whether it is the home currency.
 */
namespace MELRONIX.Application.DTOs.Responses.GeneralLedger.Reports
{
    public sealed class CurrencyRecord
    {
        public string Code { get; set; } = string.Empty;
        public bool IsHomeCurrency { get; set; }
    }
}
