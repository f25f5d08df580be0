/*
 * Represents one line of a sales document, holding its part, quantity, price, tax, discount and
 * stock values, along with free-text invoice and line fields. Almost every property stores into a
 * private backing member and then raises PropertyChanged with its own name on every assignment,
 * even an unchanged one. A bound grid therefore refreshes each cell as values change. The trailing
 * dimension and weight members are plain auto-properties that raise nothing.
 */
using System;
using System.Drawing;

namespace Palladium.Entities
{
    public class SalesREDTEntity : BaseEntity
    {
        /// <summary>
        /// The backing store is a private auto-property rather than a field, which behaves the same
        /// way. Each public setter writes to it and then raises the notification.
        /// </summary>
        private string _REName { get; set; }
        public string REName
        {
            get { return _REName; }
            set
            {
                // The value is stored before the event is raised, so handlers that read REName
                // already see the new value.
                _REName = value;

                OnPropertyChanged("REName");
            }
        }

        private int _lineNo { get; set; }
        public int LineNo
        {
            get { return _lineNo; }
            set
            {
                _lineNo = value;

                // The string passed must match the property name exactly, or bound views listening
                // for "LineNo" will not refresh.
                OnPropertyChanged("LineNo");
            }
        }

        private string _partNumber { get; set; }
        public string PartNumber
        {
            get { return _partNumber; }
            set
            {
                _partNumber = value;

                OnPropertyChanged("PartNumber");
            }
        }

        private string _location { get; set; }
        public string Location
        {
            get { return _location; }
            set
            {
                _location = value;

                OnPropertyChanged("Location");
            }
        }

        private string _partDesc { get; set; }
        public string PartDesc
        {
            get { return _partDesc; }
            set
            {
                _partDesc = value;

                OnPropertyChanged("PartDesc");
            }
        }

        /// <summary>
        /// Qty and PriceEaInc are stored independently, and setting either does not recompute
        /// LineTaxAmt or LineTotInc.
        /// </summary>
        private decimal _qty { get; set; }
        public decimal Qty
        {
            get { return _qty; }
            set
            {
                _qty = value;

                OnPropertyChanged("Qty");
            }
        }

        private string _unit { get; set; }
        public string Unit
        {
            get { return _unit; }
            set
            {
                _unit = value;

                OnPropertyChanged("Unit");
            }
        }

        private decimal _priceEaInc { get; set; }
        public decimal PriceEaInc
        {
            get { return _priceEaInc; }
            set
            {
                _priceEaInc = value;

                OnPropertyChanged("PriceEaInc");
            }
        }

        private string _taxCode { get; set; }
        public string TaxCode
        {
            get { return _taxCode; }
            set
            {
                _taxCode = value;

                OnPropertyChanged("TaxCode");
            }
        }

        /// <summary>
        /// LineTaxAmt and LineTotInc hold whatever was last assigned, and no code here derives them
        /// from quantity, price or tax code.
        /// </summary>
        private decimal _lineTaxAmt { get; set; }
        public decimal LineTaxAmt
        {
            get { return _lineTaxAmt; }
            set
            {
                _lineTaxAmt = value;

                OnPropertyChanged("LineTaxAmt");
            }
        }

        private decimal _lineTotInc { get; set; }
        public decimal LineTotInc
        {
            get { return _lineTotInc; }
            set
            {
                _lineTotInc = value;

                OnPropertyChanged("LineTotInc");
            }
        }
        /// <summary>
        /// Holds a reference to a System.Drawing image that the entity neither copies nor disposes,
        /// and BaseEntity.Clone leaves the copy sharing the same image.
        /// </summary>
        private Image _taxObj { get; set; }
        public Image TaxObj
        {
            get { return _taxObj; }
            set
            {
                _taxObj = value;

                OnPropertyChanged("TaxObj");
            }
        }
        /// <summary>
        /// Plain int with no range check, so any integer is accepted.
        /// </summary>
        private int _type { get; set; }
        public int Type
        {
            get { return _type; }
            set
            {
                _type = value;

                OnPropertyChanged("Type");
            }
        }

        /// <summary>
        /// Typed as int rather than bool, and this class places no limit on its values.
        /// </summary>
        private int _allowPrcChg { get; set; }
        public int AllowPrcChg
        {
            get { return _allowPrcChg; }
            set
            {
                _allowPrcChg = value;

                OnPropertyChanged("AllowPrcChg");
            }
        }

        /// <summary>
        /// InvField1 through InvField6 are six free-text strings, each with its own backing member
        /// and notification.
        /// </summary>
        private string _invField1 { get; set; }
        public string InvField1
        {
            get { return _invField1; }
            set
            {
                _invField1 = value;

                OnPropertyChanged("InvField1");
            }
        }

        private string _invField2 { get; set; }
        public string InvField2
        {
            get { return _invField2; }
            set
            {
                _invField2 = value;

                OnPropertyChanged("InvField2");
            }
        }

        private string _invField3 { get; set; }
        public string InvField3
        {
            get { return _invField3; }
            set
            {
                _invField3 = value;

                OnPropertyChanged("InvField3");
            }
        }

        private string _invField4 { get; set; }
        public string InvField4
        {
            get { return _invField4; }
            set
            {
                _invField4 = value;

                OnPropertyChanged("InvField4");
            }
        }

        private string _invField5 { get; set; }
        public string InvField5
        {
            get { return _invField5; }
            set
            {
                _invField5 = value;

                OnPropertyChanged("InvField5");
            }
        }

        private string _invField6 { get; set; }
        public string InvField6
        {
            get { return _invField6; }
            set
            {
                _invField6 = value;

                OnPropertyChanged("InvField6");
            }
        }

        /// <summary>
        /// LineField1 through LineField12 follow the same pattern as twelve independent strings
        /// that are null until assigned.
        /// </summary>
        private string _lineField1 { get; set; }
        public string LineField1
        {
            get { return _lineField1; }
            set
            {
                _lineField1 = value;

                OnPropertyChanged("LineField1");
            }
        }

        private string _lineField2 { get; set; }
        public string LineField2
        {
            get { return _lineField2; }
            set
            {
                _lineField2 = value;

                OnPropertyChanged("LineField2");
            }
        }

        private string _lineField3 { get; set; }
        public string LineField3
        {
            get { return _lineField3; }
            set
            {
                _lineField3 = value;

                OnPropertyChanged("LineField3");
            }
        }

        private string _lineField4 { get; set; }
        public string LineField4
        {
            get { return _lineField4; }
            set
            {
                _lineField4 = value;

                OnPropertyChanged("LineField4");
            }
        }

        private string _lineField5 { get; set; }
        public string LineField5
        {
            get { return _lineField5; }
            set
            {
                _lineField5 = value;

                OnPropertyChanged("LineField5");
            }
        }

        private string _lineField6 { get; set; }
        public string LineField6
        {
            get { return _lineField6; }
            set
            {
                _lineField6 = value;

                OnPropertyChanged("LineField6");
            }
        }

        private string _lineField7 { get; set; }
        public string LineField7
        {
            get { return _lineField7; }
            set
            {
                _lineField7 = value;

                OnPropertyChanged("LineField7");
            }
        }

        private string _lineField8 { get; set; }
        public string LineField8
        {
            get { return _lineField8; }
            set
            {
                _lineField8 = value;

                OnPropertyChanged("LineField8");
            }
        }

        private string _lineField9 { get; set; }
        public string LineField9
        {
            get { return _lineField9; }
            set
            {
                _lineField9 = value;

                OnPropertyChanged("LineField9");
            }
        }

        private string _lineField10 { get; set; }
        public string LineField10
        {
            get { return _lineField10; }
            set
            {
                _lineField10 = value;

                OnPropertyChanged("LineField10");
            }
        }

        private string _lineField11 { get; set; }
        public string LineField11
        {
            get { return _lineField11; }
            set
            {
                _lineField11 = value;

                OnPropertyChanged("LineField11");
            }
        }

        private string _lineField12 { get; set; }
        public string LineField12
        {
            get { return _lineField12; }
            set
            {
                _lineField12 = value;

                OnPropertyChanged("LineField12");
            }
        }
        /// <summary>
        /// LineDiscPerc and LineDiscAmt are stored separately, so setting the percentage does not
        /// update the amount, or the reverse.
        /// </summary>
        private decimal _lineDiscPerc { get; set; }
        public decimal LineDiscPerc
        {
            get { return _lineDiscPerc; }
            set
            {
                _lineDiscPerc = value;

                OnPropertyChanged("LineDiscPerc");
            }
        }
        private decimal _lineDiscAmt { get; set; }
        public decimal LineDiscAmt
        {
            get { return _lineDiscAmt; }
            set
            {
                _lineDiscAmt = value;

                OnPropertyChanged("LineDiscAmt");
            }
        }

        /// <summary>
        /// StockQty and StockUnit are kept apart from Qty and Unit, and no unit conversion happens
        /// here.
        /// </summary>
        private decimal _stockQty { get; set; }
        public decimal StockQty
        {
            get { return _stockQty; }
            set
            {
                _stockQty = value;

                OnPropertyChanged("StockQty");
            }
        }
        private string _stockUnit { get; set; }
        public string StockUnit
        {
            get { return _stockUnit; }
            set
            {
                _stockUnit = value;

                OnPropertyChanged("StockUnit");
            }
        }


        /// <summary>
        /// A decimal quantity with no range check, so negative values are accepted.
        /// </summary>
        private decimal _sellFromStock { get; set; }
        public decimal SellFromStock
        {
            get { return _sellFromStock; }
            set
            {
                _sellFromStock = value;

                OnPropertyChanged("SellFromStock");
            }
        }

        /// <summary>
        /// The last notifying property. Members below it do not raise PropertyChanged.
        /// </summary>
        private string _salesName { get; set; }
        public string SalesName
        {
            get { return _salesName; }
            set
            {
                _salesName = value;

                OnPropertyChanged("SalesName");
            }
        }

        /// <summary>
        /// From here down the members are plain auto-properties, so bound views do not refresh when
        /// they change.
        /// </summary>
        public string  DimProCode { get; set; }

        /// <summary>
        /// A bool here, stored independently of any other flag.
        /// </summary>
        public bool InvSerialType { get; set; }
        public string UnitOfMeasure{ get; set;}
        /// <summary>
        /// Mass and VolumetricWeight are stored as set, and nothing here computes one from the
        /// other.
        /// </summary>
        public decimal Mass { get; set; }
        
        public decimal VolumetricWeight { get; set; }
        /// <summary>
        /// Set independently, so it can be false even when Mass or VolumetricWeight are nonzero.
        /// </summary>
        public bool IsDimensionExist { get; set; }
    }
}
