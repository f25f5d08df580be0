/*
 * One selectable serial or lot number row with quantity, expiry, dimensions and bin.
 * SerialLotNumber, Quantity, IsSelected, Bin and BinID report assignments through the base class's
 * OnPropertyChanged. IsExpiryDate, ExpiryDate and Dimensions report nothing.
 */
using System;

namespace Palladium.Entities
{
    public class SerialNumbersListEntity : BaseEntity
    {
        private string _serialLotNumber;
        public string SerialLotNumber
        {
            get
            {
                return _serialLotNumber;
            }
            set
            {
                _serialLotNumber = value;
                base.OnPropertyChanged("SerialLotNumber");
            }
        }

        /// <summary>
        /// Public auto-property behind Quantity. Writing it directly changes what Quantity returns
        /// without the change report that the Quantity setter makes.
        /// </summary>
        public decimal _quantity { get; set; }

        public decimal Quantity
        {
            get
            {
                return _quantity;
            }
            set
            {
                _quantity = value;
                base.OnPropertyChanged("Quantity");
            }
        }

        public bool IsExpiryDate { get; set; }

        public DateTime? ExpiryDate { get; set; }

        public string Dimensions { get; set; }

        private bool _isSelected;
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                base.OnPropertyChanged("IsSelected");
            }
        }

        private string _bin;
        public string Bin
        {
            get
            {
                return _bin;
            }
            set
            {
                _bin = value;
                base.OnPropertyChanged("Bin");
            }
        }

        private long _binID;
        /// <summary>
        /// Stored as a long, so it reads 0 rather than null when no bin has been assigned.
        /// </summary>
        public long BinID
        {
            get
            {
                return _binID;
            }
            set
            {
                _binID = value;
                base.OnPropertyChanged("BinID");
            }
        }

    }
}
