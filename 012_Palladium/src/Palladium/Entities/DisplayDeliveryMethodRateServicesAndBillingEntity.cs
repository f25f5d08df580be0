/*
 * Describes one delivery-method rate row for display. It holds a billing method, a minimum charge,
 * a From/To band with an amount, a rate, an included flag, and tax and unit codes. PartNumber,
 * BillingMethods, MinCharge, From, To and Amount store their value and then call OnPropertyChanged
 * with their own name. The remaining properties are plain auto-properties with no such call.
 */
namespace Palladium.Entities
{
    public class DisplayDeliveryMethodRateServicesAndBillingEntity:BaseEntity
    {
        private string _partNumber;
        public string PartNumber { get { return _partNumber; } set { _partNumber = value; OnPropertyChanged("PartNumber"); } }

        private int _billingMethods;
        public int BillingMethods { get { return _billingMethods; } set { _billingMethods = value; OnPropertyChanged("BillingMethods"); } }
        private decimal _minCharge;
        public decimal MinCharge { get { return _minCharge; } set { _minCharge = value; OnPropertyChanged("MinCharge"); } }

        /// <summary>
        /// These auto-properties make no OnPropertyChanged call, so setting them after the row is
        /// bound sends no change notification from this class.
        /// </summary>
        public int DelMethodRateService { get; set; }
        public int DeliveryRateType { get; set; }
        public string Description { get; set; }
        public string DelMethodCode { get; set; }

        public string TaxCode { get; set; }

        public int RowID { get; set; }
        
        /// <summary>
        /// From and To are stored independently, and nothing here requires From to be less than or
        /// equal to To.
        /// </summary>
        private decimal _from;
        public decimal From { get { return _from; } set { _from = value; OnPropertyChanged("From"); } }

        private decimal _to;
        public decimal To { get { return _to; } set { _to = value; OnPropertyChanged("To"); } }

        private decimal _amount;
        public decimal Amount { get { return _amount; } set { _amount = value; OnPropertyChanged("Amount"); } }

        public int DeliveryMethodRateBilling { get; set; }
        public decimal Rate { get; set; }
        public bool IsIncluded { get; set; }

        public string SellUnit { get; set; }
        public string StockUnit { get; set; }
    }
}
