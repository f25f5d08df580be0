/*
 * Holds one bin location row for a part: bin code and description, location, capacity, maximum
 * quantity, four bin-role flags, edit state and user name. Most properties store into a private
 * field and then call OnPropertyChanged with their own name. The four role flags (PickingBin,
 * ReceivingBin, ProductionBin, StockingBin) differ: whenever one is set to anything but false, it
 * also raises the names of the other three, so listeners re-read all four together. No setter
 * changes one flag from another. The IsXxxBin and BitXxxBin properties hold separate values with
 * no link to the role flags.
 */
namespace Palladium.Entities
{
    /// <summary>
    /// Inventory Bin Location Entity
    /// </summary>
    public class InvBinLocEntity : BaseEntity
    {
        /// <summary>
        /// Backing fields read and written only by the matching public properties below.
        /// </summary>
        private long _lngId;
        private int _IsEdit;
        private bool _isEditFullRow;
        private string _UserName;
        /// <summary>
        /// PickingBin is the only role flag held as a plain bool; the other three start at false
        /// but can be set to null.
        /// </summary>
        private bool _pickingBin = false;
        private bool? _receivingBin = false;
        private bool? _productionBin = false;
        private bool? _stockingBin = false;

        /// <summary>
        /// Empty constructor; every field keeps the default shown above, so all four role flags
        /// start at false.
        /// </summary>
        public InvBinLocEntity()
        {
        }
        /// <summary>
        /// Public auto-property that stores PartNumber's value; assigning it directly skips the
        /// OnPropertyChanged call that PartNumber makes.
        /// </summary>
        public string _partNumber { get; set; }
        /// <summary>
        /// Private auto-properties used as storage by the notifying public properties below, for
        /// example _binCode behind BinCode.
        /// </summary>
        private string _description { get; set; }
        private string _binCode { get; set; }
        private string _binDesc { get; set; }
        private bool _IsAllowed { get; set; }
        private bool? bitReceivingBin { get; set; }
        private bool? bitProductionBin { get; set; }
        private bool? bitStockingBin { get; set; }
        private decimal _maximumQty { get; set; }
        private decimal _decMaximumQty { get; set; }
        private decimal _capacity { get; set; }
        private string _capacityUnit { get; set; }
        private bool _inactive { get; set; }
        private string _locName { get; set; }
        private bool _IsAllowedBin { get; set; }
        private bool _isPickingBin { get; set; }

        private bool _isStockingBin { get; set; }

        private bool _isProductionBin { get; set; }

        private bool _isReceivingBin { get; set; }





        /// <summary>
        /// Gets and Sets Part Number.
        /// </summary>
        public string PartNumber { get { return _partNumber; } set { _partNumber = value; OnPropertyChanged("PartNumber"); } }

        /// <summary>
        /// Desc is its own auto-property with no notification and shares no storage with
        /// Description.
        /// </summary>
        public string Desc { get; set; }
        /// <summary>
        /// Gets and Sets Desc.
        /// </summary>
        public string Description { get { return _description; } set { _description = value; OnPropertyChanged("Description"); } }
        /// <summary>
        /// Gets and Sets BinCode.
        /// </summary>
        public string BinCode { get { return _binCode; } set { _binCode = value; OnPropertyChanged("BinCode"); } }
        /// <summary>
        /// Gets and Sets BinDesc.
        /// </summary>
        public string BinDesc { get { return _binDesc; } set { _binDesc = value; OnPropertyChanged("BinDesc"); } }
        /// <summary>
        /// Gets and Sets IsAllowed.
        /// </summary>
        public bool IsAllowed { get { return _IsAllowed; } set { _IsAllowed = value; OnPropertyChanged("IsAllowed"); } }
        /// <summary>
        /// Gets and Sets PickingBin.
        /// </summary>
        public bool PickingBin
        {
            get { return _pickingBin; }
            set
            {
                // Both branches store the value and differ only in what they announce. Setting
                // false raises PickingBin alone. Setting true also raises ReceivingBin,
                // ProductionBin and StockingBin so views bound to them re-read those flags, though
                // their values are not changed here.
                if (value != true)
                {
                    _pickingBin = value;
                    OnPropertyChanged("PickingBin");
                }
                else
                {
                    _pickingBin = value;
                    OnPropertyChanged("PickingBin");
                    OnPropertyChanged("ReceivingBin");
                    OnPropertyChanged("ProductionBin");
                    OnPropertyChanged("StockingBin");
                }
            }
        }
        /// <summary>
        /// Gets and Sets ReceivingBin.
        /// </summary>
        public bool? ReceivingBin
        {
            get { return _receivingBin; }
            set
            {
                // With a nullable value, null == false is false, so both null and true go to the
                // else branch and raise all four names; only an explicit false raises ReceivingBin
                // alone.
                if (value == false)
                {
                    _receivingBin = value;
                    OnPropertyChanged("ReceivingBin");
                }
                else
                {
                    // The value is stored before the four notifications, so a listener that
                    // re-reads during them sees the new value.
                    _receivingBin = value;
                    OnPropertyChanged("PickingBin");
                    OnPropertyChanged("ReceivingBin");
                    OnPropertyChanged("ProductionBin");
                    OnPropertyChanged("StockingBin");
                }
            }
        }
        /// <summary>
        /// Gets and Sets ProductionBin.
        /// </summary>
        public bool? ProductionBin
        {
            get { return _productionBin; }
            set
            {
                // Same rule as ReceivingBin: only false raises ProductionBin alone, while null or
                // true announce all four role flags.
                if (value == false)
                {
                    _productionBin = value;
                    OnPropertyChanged("ProductionBin");
                }
                else
                {
                    _productionBin = value;
                    OnPropertyChanged("PickingBin");
                    OnPropertyChanged("ReceivingBin");
                    OnPropertyChanged("ProductionBin");
                    OnPropertyChanged("StockingBin");
                }
            }
        }
        /// <summary>
        /// Gets and Sets StockingBin.
        /// </summary>
        public bool? StockingBin
        {
            get { return _stockingBin; }
            set
            {
                // Same rule again: false raises StockingBin only, while null or true raise
                // PickingBin, ReceivingBin, ProductionBin and StockingBin.
                if (value == false)
                {
                    _stockingBin = value;
                    OnPropertyChanged("StockingBin");
                }
                else
                {
                    _stockingBin = value;
                    OnPropertyChanged("PickingBin");
                    OnPropertyChanged("ReceivingBin");
                    OnPropertyChanged("ProductionBin");
                    OnPropertyChanged("StockingBin");
                }
            }
        }
        /// <summary>
        /// Gets and Sets MaximumQty.
        /// </summary>
        public decimal MaximumQty { get { return _maximumQty; } set { _maximumQty = value; OnPropertyChanged("MaximumQty"); } }
        /// <summary>
        /// Gets and Sets DecMaximumQty.
        /// </summary>
        public decimal DecMaximumQty { get; set; }
        /// <summary>
        /// Gets and Sets maximum qty.
        /// </summary>
        public decimal MaximumQuantity { get; set; }
        /// <summary>
        /// IsReceivingBin, IsProductionBin, IsStockingBin and IsPickingBin are separate from the
        /// four role properties above: each setter stores into its own field and raises only its
        /// own name.
        /// </summary>
        public bool IsReceivingBin
        {
            get { return _isReceivingBin; }
            set
            {
                _isReceivingBin = value;
                OnPropertyChanged("IsReceivingBin");
            }
        }

        public bool IsProductionBin
        {
            get { return _isProductionBin; }
            set
            {
                _isProductionBin = value;
                OnPropertyChanged("IsProductionBin");
            }
        }

        public bool IsStockingBin
        {
            get { return _isStockingBin; }
            set
            {
                _isStockingBin = value;
                OnPropertyChanged("IsStockingBin");
            }
        }

        public bool IsPickingBin
        {
            get { return _isPickingBin; }
            set
            {
                _isPickingBin = value;
                OnPropertyChanged("IsPickingBin");
            }
        }
        /// <summary>
        /// Gets and Sets BitStockingBin.
        /// </summary>
        public bool BitStockingBin { get; set; }
        /// <summary>
        /// Gets and Sets BitProductionBin.
        /// </summary>
        public bool BitProductionBin { get; set; }
        /// <summary>
        /// Gets and Sets BitReceivingBin.
        /// </summary>
        public bool BitReceivingBin { get; set; }
        /// <summary>
        /// Gets and Sets Capacity.
        /// </summary>
        public decimal Capacity { get { return _capacity; } set { _capacity = value; OnPropertyChanged("Capacity"); } }
        /// <summary>
        /// Gets and Sets CapacityUnit.
        /// </summary>
        public string CapacityUnit { get { return _capacityUnit; } set { _capacityUnit = value; OnPropertyChanged("CapacityUnit"); } }
        /// <summary>
        /// Gets and Sets Inactive.
        /// </summary>
        public bool Inactive { get { return _inactive; } set { _inactive = value; OnPropertyChanged("Inactive"); } }
        /// <summary>
        /// Gets and Sets LocName.
        /// </summary>
        public string LocName { get { return _locName; } set { _locName = value; OnPropertyChanged("LocName"); } }
        /// <summary>
        /// IsAllowedBin is kept apart from IsAllowed, each with its own field and notification.
        /// </summary>
        public bool IsAllowedBin { get { return _IsAllowedBin; } set { _IsAllowedBin = value; OnPropertyChanged("IsAllowedBin"); } }
        /// <summary>
        /// Notifies under the lower-case name lngId, so bindings must use that exact spelling.
        /// </summary>
        public long lngId { get { return _lngId; } set { _lngId = value; OnPropertyChanged("lngId"); } }
        /// <summary>
        /// Gets and Sets IsEdit.
        /// </summary>
        public int IsEdit { get { return _IsEdit; } set { _IsEdit = value; OnPropertyChanged("IsEdit"); } }
        /// <summary>
        /// Stored separately from the int IsEdit above, which it does not read or change.
        /// </summary>
        public bool IsEditFullRow { get { return _isEditFullRow; } set { _isEditFullRow = value; OnPropertyChanged("IsEditFullRow"); } }
        /// <summary>
        /// Gets and Sets UserName.
        /// </summary>
        public string UserName { get { return _UserName; } set { _UserName = value; OnPropertyChanged("UserName"); } }
    }
}
