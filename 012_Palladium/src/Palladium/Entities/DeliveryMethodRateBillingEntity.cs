/*
 * Holds one billing band with nullable From, To and Amount values, each of which notifies on set.
 * It carries two integer identifiers.
 */
namespace Palladium.Entities
{
    public class DeliveryMethodRateBillingEntity : BaseEntity
    {
        public DeliveryMethodRateBillingEntity() { }

        private decimal? _from;
        private decimal? _to;
        private decimal? _amount;

        public decimal? From { get => _from; set { _from = value; OnPropertyChanged("From"); } }
        public decimal? To { get => _to; set { _to = value; OnPropertyChanged("To"); } }
        public decimal? Amount { get => _amount; set { _amount = value; OnPropertyChanged("Amount"); } }

        public int DeliveryMethodRateBilling { get; set; }
        /// <summary>
        /// Has the same name and type as the integer in DeliveryMethodRatesServicesEntity, which
        /// lets band rows be matched to a service row by value.
        /// </summary>
        public int DelMethodRateService { get; set; }
    }
}
