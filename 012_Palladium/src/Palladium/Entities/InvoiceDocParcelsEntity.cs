/*
 * Holds one parcel row for a document on BaseEntity: waybill and service, parcel count, mass and
 * dimensions, parcel type and receiver address. Each property stores into a private field and then
 * calls the inherited OnPropertyChanged with the property name as a string literal. The call runs
 * on every assignment, even when the value is unchanged. Because the names are literals rather
 * than nameof, renaming a property without editing its literal leaves the call passing the old
 * name.
 */
namespace Palladium.Entities
{
    public class InvoiceDocParcelsEntity : BaseEntity
    {
        public string InvDocID
        {
            get { return _invDocID; }
            set { _invDocID = value; OnPropertyChanged("InvDocID"); }
        }
        /// <summary>
        /// The null and 0 initializers here and below restate the defaults the fields would have
        /// anyway.
        /// </summary>
        private string _invDocID = null;

        public string OrdDocID
        {
            get { return _ordDocID; }
            set { _ordDocID = value; OnPropertyChanged("OrdDocID"); }
        }
        private string _ordDocID = null;

        public string WaybillNo
        {
            get { return _waybillNo; }
            set { _waybillNo = value; OnPropertyChanged("WaybillNo"); }
        }
        private string _waybillNo = null;

        public string ServiceType
        {
            get { return _serviceType; }
            set { _serviceType = value; OnPropertyChanged("ServiceType"); }
        }
        private string _serviceType = null;

        /// <summary>
        /// NoOfParcel is decimal, so fractional and negative counts are accepted; nothing here
        /// checks for whole or positive numbers.
        /// </summary>
        public decimal NoOfParcel
        {
            get { return _noOfParcel; }
            set { _noOfParcel = value; OnPropertyChanged("NoOfParcel"); }
        }
        private decimal _noOfParcel = 0;

        /// <summary>
        /// Mass and the dimensions are independent values. TotalMass below is not computed from
        /// Mass and NoOfParcel: Mass 2 with NoOfParcel 3 leaves TotalMass at 0 until it is
        /// assigned.
        /// </summary>
        public decimal Mass
        {
            get { return _mass; }
            set { _mass = value; OnPropertyChanged("Mass"); }
        }
        private decimal _mass = 0;

        public decimal Height
        {
            get { return _height; }
            set { _height = value; OnPropertyChanged("Height"); }
        }
        private decimal _height = 0;

        public decimal Length
        {
            get { return _length; }
            set { _length = value; OnPropertyChanged("Length"); }
        }
        private decimal _length = 0;

        public decimal Width
        {
            get { return _width; }
            set { _width = value; OnPropertyChanged("Width"); }
        }
        private decimal _width = 0;

        public int LineNo
        {
            get { return _lineNo; }
            set { _lineNo = value; OnPropertyChanged("LineNo"); }
        }
        private int _lineNo = 0;

        /// <summary>
        /// ParcelType and ParcelTypeDescription are set separately, so changing the type does not
        /// refresh the description.
        /// </summary>
        public string ParcelType
        {
            get { return _parcelType; }
            set { _parcelType = value; OnPropertyChanged("ParcelType"); }
        }
        private string _parcelType = null;

        public string ParcelTypeDescription
        {
            get { return _parcelTypeDescription; }
            set { _parcelTypeDescription = value; OnPropertyChanged("ParcelTypeDescription"); }

        }
        private string _parcelTypeDescription = null;

        /// <summary>
        /// IsInactive is only stored; nothing in this class checks it before other properties are
        /// set.
        /// </summary>
        public bool IsInactive
        {
            get { return _isInactive; }
            set { _isInactive = value; OnPropertyChanged("IsInactive"); }
        }
        private bool _isInactive;
        /// <summary>
        /// The five receiver address lines are declared in the order 1, 3, 5, 2, 4, but each is
        /// independent, so the declaration order has no effect on their values.
        /// </summary>
        public string ReceiverAddr1
        {
            get { return _receiverAddr1; }
            set { _receiverAddr1 = value; OnPropertyChanged("ReceiverAddr1"); }
        }
        private string _receiverAddr1;

        public string ReceiverAddr3
        {
            get { return _receiverAddr3; }
            set { _receiverAddr3 = value; OnPropertyChanged("ReceiverAddr3"); }
        }
        private string _receiverAddr3;

        public string ReceiverAddr5
        {
            get { return _receiverAddr5; }
            set { _receiverAddr5 = value; OnPropertyChanged("ReceiverAddr5"); }
        }
        private string _receiverAddr5;

        public string ReceiverAddr2
        {
            get { return _receiverAddr2; }
            set { _receiverAddr2 = value; OnPropertyChanged("ReceiverAddr2"); }
        }
        private string _receiverAddr2;

        public string ReceiverAddr4
        {
            get { return _receiverAddr4; }
            set { _receiverAddr4 = value; OnPropertyChanged("ReceiverAddr4"); }
        }
        private string _receiverAddr4;

        public string CustDesc
        {
            get { return _custDesc; }
            set { _custDesc = value; OnPropertyChanged("CustDesc"); }
        }
        private string _custDesc;

        public string Suburb
        {
            get { return _suburb; }
            set { _suburb = value; OnPropertyChanged("Suburb"); }
        }
        private string _suburb;

        /// <summary>
        /// CourierServiceType is a separate property from ServiceType; nothing copies one to the
        /// other.
        /// </summary>
        public string CourierServiceType
        {
            get { return _courierServiceType; }
            set { _courierServiceType = value; OnPropertyChanged("CourierServiceType"); }
        }
        private string _courierServiceType;
        /// <summary>
        /// Parcel and NoOfParcel are separate decimals; setting one leaves the other untouched.
        /// </summary>
        public decimal Parcel
        {
            get { return _parcel; }
            set { _parcel = value; OnPropertyChanged("Parcel"); }
        }
        private decimal _parcel;
        public decimal TotalMass
        {
            get { return _totalMass; }
            set { _totalMass = value; OnPropertyChanged("TotalMass"); }
        }
        private decimal _totalMass;



    }
}
