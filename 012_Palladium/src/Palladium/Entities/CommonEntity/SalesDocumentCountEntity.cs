/*
 * Gathers sales figures: invoice, order and quote amounts and counts, worked hours, appointments
 * and distance travelled, plus a currency symbol, thousand separator and _Decimal for presenting
 * them.
 */
namespace Palladium.Entities.CommonEntity
{
    public class SalesDocumentCountEntity
    {
        public decimal SalesInvoiceTotalAmount { get; set; }
        public decimal SalesOrderTotalAmount { get; set; }
        public decimal SalesQuoteTotalAmount { get; set; }
        public int TotalWorkedHour { get; set; }
        public int TotalAppointment { get; set; }
        /// <summary>
        /// Text held beside the integer TotalWorkedHour; nothing here keeps the two in step.
        /// </summary>
        public string TotalWorked_Hour { get; set; }

        public decimal TotalDistancTravelled { get; set; }

        public int SalesInvoiceTotalCount { get; set; }
        public int SalesOrderTotalCount { get; set; }
        public int SalesQuoteTotalCount { get; set; }

        public string CurrencySymbol { get; set; }
        public string ThousandSep { get; set; }
        public int _Decimal { get; set; }
    }
}
