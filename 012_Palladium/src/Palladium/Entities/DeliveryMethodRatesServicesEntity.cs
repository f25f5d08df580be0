/*
 * Holds one rate service row for a delivery method: part number, billing method and its
 * description, minimum charge, tax code and identifiers. The part number setter also drives
 * IsEditingAllow.
 */
namespace Palladium.Entities
{
    public class DeliveryMethodRatesServicesEntity : BaseEntity
    {
        public int DelMethodRateService { get; set; }
        public string DelMethodCode { get; set; }
        private string _partNumber;
        /// <summary>
        /// Raises "PartNumber" first, then sets IsEditingAllow, which raises its own notification.
        /// For example, assigning "" or null gives false, and assigning "X1" gives true. Any direct
        /// write to IsEditingAllow is overwritten by the next PartNumber assignment.
        /// </summary>
        public string PartNumber { get => _partNumber; set { _partNumber = value; OnPropertyChanged("PartNumber"); if (string.IsNullOrEmpty(value)) IsEditingAllow = false; else IsEditingAllow = true; } }
        private int _billingMethods;
        public int BillingMethods { get => _billingMethods; set { _billingMethods = value; OnPropertyChanged("BillingMethods"); } }
        private string _billingMethodsDescription;
        public string BillingMethodsDescription { get => _billingMethodsDescription; set { _billingMethodsDescription = value; OnPropertyChanged("BillingMethodsDescription"); } }
        private decimal _minCharge;
        public decimal MinCharge { get => _minCharge; set { _minCharge = value; OnPropertyChanged("MinCharge"); } }
        public int DeliveryRateType { get; set; }
        public string Description { get; set; }
        public string TaxCode { get; set; }
        private bool _isEditingAllow;
        /// <summary>
        /// Raised from its own setter, so listeners see it both when PartNumber changes and when it
        /// is set directly.
        /// </summary>
        public bool IsEditingAllow { get => _isEditingAllow; set { _isEditingAllow = value; OnPropertyChanged("IsEditingAllow"); } }
        public int RowID { get; set; }

        public DeliveryMethodRatesServicesEntity() { }
    }

}
