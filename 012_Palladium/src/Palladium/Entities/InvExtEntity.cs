/*
 * Holds one part's stock figures at one location, such as available, allocated, on-hand, value,
 * on-order and open quantities, with bin, account set and stock levels. Most public properties
 * store into a private auto-property and then pass their own name to OnPropertyChanged. LocDesc,
 * LocType, LocSecCount, UserName, NoPartNumber, TransferOrder, GoodsInTransit and IsDefault are
 * plain auto-properties and call nothing when changed. No setter compares old and new values, so
 * assigning the same value still calls OnPropertyChanged.
 */
namespace Palladium.Entities
{
    public class InvExtEntity : BaseEntity
    {
        #region Constructor
        public InvExtEntity()
        {
        }
        #endregion

        #region AutoGen Properties
        /// <summary>
        /// Each backing member is itself a private auto-property rather than a field, and only the
        /// matching public property reads or writes it.
        /// </summary>
        private string _PartNumber { get; set; }
        public string PartNumber
        {
            get { return _PartNumber; }
            set
            {

                _PartNumber = value;
                OnPropertyChanged("PartNumber");
            }
        }
        private string _LocName { get; set; }
        public string LocName
        {
            get { return _LocName; }
            set
            {

                _LocName = value;
                OnPropertyChanged("LocName");
            }
        }
        private decimal _Avail { get; set; }
        /// <summary>
        /// Avail is stored, not computed from OnHand and Alloc; a setter on one leaves the others
        /// unchanged, so whoever loads the entity must supply consistent figures.
        /// </summary>
        public decimal Avail
        {
            get { return _Avail; }
            set
            {

                _Avail = value;
                OnPropertyChanged("Avail");
            }
        }

        private decimal _Alloc { get; set; }
        public decimal Alloc
        {
            get { return _Alloc; }
            set
            {

                _Alloc = value;
                OnPropertyChanged("Alloc");
            }
        }
        private decimal _OnHand { get; set; }
        public decimal OnHand
        {
            get { return _OnHand; }
            set
            {

                _OnHand = value;
                OnPropertyChanged("OnHand");
            }
        }
        private decimal _Value { get; set; }
        public decimal Value
        {
            get { return _Value; }
            set
            {

                _Value = value;
                OnPropertyChanged("Value");
            }
        }
        /// <summary>
        /// OnOrder, OpenQty and OpenValue each hold their own assigned value, and OpenValue is not
        /// derived from OpenQty.
        /// </summary>
        private decimal _OnOrder { get; set; }
        public decimal OnOrder
        {
            get { return _OnOrder; }
            set
            {

                _OnOrder = value;
                OnPropertyChanged("OnOrder");
            }
        }
        private decimal _OpenQty { get; set; }

        public decimal OpenQty
        {
            get { return _OpenQty; }
            set
            {

                _OpenQty = value;
                OnPropertyChanged("OpenQty");
            }
        }
        private decimal _OpenValue { get; set; }
        public decimal OpenValue
        {
            get { return _OpenValue; }
            set
            {

                _OpenValue = value;
                OnPropertyChanged("OpenValue");
            }
        }
        /// <summary>
        /// ReorderPoint is an int, so it holds whole units only, unlike the decimal MaxLevel and
        /// MinimumLevel below it.
        /// </summary>
        private int _ReorderPoint { get; set; }
        public int ReorderPoint
        {
            get { return _ReorderPoint; }
            set
            {

                _ReorderPoint = value;
                OnPropertyChanged("ReorderPoint");
            }
        }
        private string _AcctSet { get; set; }
        public string AcctSet
        {
            get { return _AcctSet; }
            set
            {

                _AcctSet = value;
                OnPropertyChanged("AcctSet");
            }
        }
        private string _BinLoc { get; set; }
        public string BinLoc
        {
            get { return _BinLoc; }
            set
            {

                _BinLoc = value;
                OnPropertyChanged("BinLoc");
            }
        }
        private decimal _MaxLevel { get; set; }
        public decimal MaxLevel
        {
            get { return _MaxLevel; }
            set
            {

                _MaxLevel = value;
                OnPropertyChanged("MaxLevel");
            }
        }
        /// <summary>
        /// Nothing here checks that MinimumLevel stays at or below MaxLevel; both accept any
        /// decimal.
        /// </summary>
        private decimal _MinimumLevel { get; set; }
        public decimal MinimumLevel
        {
            get { return _MinimumLevel; }
            set
            {

                _MinimumLevel = value;
                OnPropertyChanged("MinimumLevel");
            }
        }

        private decimal _manuf { get; set; }
        public decimal Manuf
        {
            get { return _manuf; }
            set
            {

                _manuf = value;
                OnPropertyChanged("Manuf");
            }
        }
        /// <summary>
        /// LocDesc, Desc and LocName are three separate strings, so setting one leaves the others
        /// as they were.
        /// </summary>
        public string LocDesc { get; set; }
        public int LocType { get; set; }
        public int LocSecCount { get; set; }
        public string UserName { get; set; }

        private string _desc { get; set; }

        public string Desc
        {
            get { return _desc; }
            set
            {

                _desc = value;
                OnPropertyChanged("Desc");
            }
        }

        private bool _inActive { get; set; }

        public bool InActive
        {
            get { return _inActive; }
            set
            {

                _inActive = value;
                OnPropertyChanged("InActive");
            }
        }

        /// <summary>
        /// NoPartNumber is an int and is not tied to PartNumber; it holds only what a caller
        /// assigns.
        /// </summary>
        public int NoPartNumber { get; set; }

        /// <summary>
        /// TransferOrder and GoodsInTransit are plain decimals outside the notifying set, so no
        /// OnPropertyChanged call follows their changes.
        /// </summary>
        public decimal TransferOrder { get; set; }

        public decimal GoodsInTransit { get; set; }

        public bool IsDefault { get; set; }
        #endregion
    }
}
