/*
 * Represents one line of a job template, linked to its header by JobTemplateID and ordered by
 * LineNo. Each line carries a part at a location with description, quantity, unit, item type,
 * currency and foreign flag. It also holds the line discount as a percentage and as LineDiscAmt
 * and LineDiscAmtF, plus price, amount, buyout cost, audit stamps and display text. Every property
 * is backed by a field, and its setter stores the value and then calls OnPropertyChanged with the
 * property's own name. No setter validates its input or derives another property.
 */
using System;

namespace Palladium.Entities
{
    public class JobTemplateDTEntity : BaseEntity
    {
        public long _id;
        /// <summary>
        /// The setter does not compare old and new values, so assigning the same ID twice calls
        /// OnPropertyChanged both times. The same holds for every property below.
        /// </summary>
        public long ID
        {
            get { return _id; }
            set { _id = value; OnPropertyChanged("ID"); }
        }
        public long _jobTemplateID;
        public long JobTemplateID
        {
            get { return _jobTemplateID; }
            set { _jobTemplateID = value; OnPropertyChanged("JobTemplateID"); }
        }
        public int _lineNo;
        public int LineNo
        {
            get { return _lineNo; }
            set { _lineNo = value; OnPropertyChanged("LineNo"); }
        }
        private string _partNumber;
        public string PartNumber
        {
            get { return _partNumber; }
            set { _partNumber = value; OnPropertyChanged("PartNumber"); }
        }

        private string _location;
        public string Location
        {
            get { return _location; }
            set { _location = value; OnPropertyChanged("Location"); }
        }

        private string _partDesc;
        public string PartDesc
        {
            get { return _partDesc; }
            set { _partDesc = value; OnPropertyChanged("PartDesc"); }
        }

        /// <summary>
        /// Qty is stored exactly as given. Nothing in this class requires it to be positive or
        /// recalculates Amount when it changes.
        /// </summary>
        private decimal _qty;
        public decimal Qty
        {
            get { return _qty; }
            set { _qty = value; OnPropertyChanged("Qty"); }
        }

        private string _unit;
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; OnPropertyChanged("Unit"); }
        }
        /// <summary>
        /// ItemType is a byte, so it can carry only values from 0 to 255. The class attaches no
        /// meaning to those values.
        /// </summary>
        private byte _itemType;
        public byte ItemType
        {
            get { return _itemType; }
            set { _itemType = value; OnPropertyChanged("ItemType"); }
        }

        private string _currency;
        public string Currency
        {
            get { return _currency; }
            set { _currency = value; OnPropertyChanged("Currency"); }
        }

        private bool _isForeign;
        public bool IsForeign
        {
            get { return _isForeign; }
            set { _isForeign = value; OnPropertyChanged("IsForeign"); }
        }

        /// <summary>
        /// LineDiscPerc, LineDiscAmt and LineDiscAmtF are independent stores. Setting a percentage
        /// of 10 fills neither amount, so the code that edits a line has to keep all three
        /// consistent.
        /// </summary>
        private decimal _lineDiscPerc;
        public decimal LineDiscPerc
        {
            get { return _lineDiscPerc; }
            set { _lineDiscPerc = value; OnPropertyChanged("LineDiscPerc"); }
        }

        private decimal _lineDiscAmt;
        public decimal LineDiscAmt
        {
            get { return _lineDiscAmt; }
            set { _lineDiscAmt = value; OnPropertyChanged("LineDiscAmt"); }
        }

        private decimal _lineDiscAmtF;
        public decimal LineDiscAmtF
        {
            get { return _lineDiscAmtF; }
            set { _lineDiscAmtF = value; OnPropertyChanged("LineDiscAmtF"); }
        }

        private decimal _price;
        public decimal Price
        {
            get { return _price; }
            set { _price = value; OnPropertyChanged("Price"); }
        }

        /// <summary>
        /// Amount is not computed from Qty, Price or the discounts here. With Qty 3 and Price 5 it
        /// still holds whatever was last assigned, not 15.
        /// </summary>
        private decimal _amount;
        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; OnPropertyChanged("Amount"); }
        }

        /// <summary>
        /// Until assigned, the DateTime stamps hold DateTime.MinValue and the CreatedBy and
        /// UpdatedBy strings hold null.
        /// </summary>
        private DateTime _createdDate;
        public DateTime CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value; OnPropertyChanged("CreatedDate"); }
        }

        private DateTime _updatedDate;
        public DateTime UpdatedDate
        {
            get { return _updatedDate; }
            set { _updatedDate = value; OnPropertyChanged("UpdatedDate"); }
        }

        private string _createdBy;
        public string CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; OnPropertyChanged("CreatedBy"); }
        }

        private string _updatedBy;
        public string UpdatedBy
        {
            get { return _updatedBy; }
            set { _updatedBy = value; OnPropertyChanged("UpdatedBy"); }
        }

        private decimal _buyoutCost;
        public decimal BuyoutCost
        {
            get { return _buyoutCost; }
            set { _buyoutCost = value; OnPropertyChanged("BuyoutCost"); }
        }

        /// <summary>
        /// TransactionFieldID stays Guid.Empty until a value is set.
        /// </summary>
        private Guid _transactionFieldID;
        public Guid TransactionFieldID
        {
            get { return _transactionFieldID; }
            set { _transactionFieldID = value; OnPropertyChanged("TransactionFieldID"); }
        }

        /// <summary>
        /// ImageCount is only a stored number, and nothing in this class counts images to produce
        /// it.
        /// </summary>
        private int _imageCount;
        public int ImageCount
        {
            get { return _imageCount; }
            set { _imageCount = value; OnPropertyChanged("ImageCount"); }
        }

        /// <summary>
        /// Extended and TypeDesc are free text with no link to PartDesc or ItemType in this class.
        /// </summary>
        private string _extended;
        public string Extended
        {
            get { return _extended; }
            set { _extended = value; OnPropertyChanged("Extended"); }
        }

        private string _typeDesc;
        public string TypeDesc
        {
            get { return _typeDesc; }
            set { _typeDesc = value; OnPropertyChanged("TypeDesc"); }
        }
    }
}
