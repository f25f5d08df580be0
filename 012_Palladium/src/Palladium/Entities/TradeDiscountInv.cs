/*
 * One trade discount row tied to a matrix by MatrixID, with a value range, a discount percentage,
 * part and type details, and a selection flag. ValueFrom, ValueTo, DiscPerc, Select and the three
 * Old-prefixed values report each assignment through OnPropertyChanged; the other properties
 * report nothing. The Old values are stored on their own, and nothing here copies the current
 * values into them.
 */
using System;

namespace Palladium.Entities
{
    public class TradeDiscountInv: BaseEntity
    {
        public Guid MatrixID { get; set; }

        public byte Type { get; set; }

        public int LineNo { get; set; }


        /// <summary>
        /// Public backing field. Writing _valueFrom, _valueTo or _discPerc directly bypasses the
        /// setter and its change report.
        /// </summary>
        public decimal _valueFrom;
        public decimal ValueFrom
        {
            get
            {
                return _valueFrom;
            }
            set
            {
                _valueFrom = value;
                // Only ValueFrom is reported. No check keeps ValueFrom at or below ValueTo, so a
                // range such as 100 to 50 is accepted.
                this.OnPropertyChanged("ValueFrom");
            }
        }



        public decimal _valueTo;
        public decimal ValueTo
        {
            get
            {
                return _valueTo;
            }
            set
            {
                _valueTo = value;
                this.OnPropertyChanged("ValueTo");
            }
        }

        public decimal _discPerc;
        public decimal DiscPerc
        {
            get
            {
                return _discPerc;
            }
            set
            {
                _discPerc = value;
                this.OnPropertyChanged("DiscPerc");
            }
        }


        public string PartNumber { get; set; }

        public string PartNumberInv { get; set; }

        public byte TypeInv { get; set; }

        public string TypeValue { get; set; }

        public string Desc { get; set; }

        public string Category { get; set; }

        public bool Inactive { get; set; }

        private bool _select;
        public bool Select
        {
            get
            {
                return _select;
            }
            set
            {
                _select = value;
                this.OnPropertyChanged("Select");
            }
        }

        private decimal _OldValueFrom;
        public decimal OldValueFrom
        {
            get
            {
                return _OldValueFrom;
            }
            set
            {
                _OldValueFrom = value;
                this.OnPropertyChanged("OldValueFrom");
            }
        }

        private decimal _OldValueTo;
        public decimal OldValueTo
        {
            get
            {
                return _OldValueTo;
            }
            set
            {
                _OldValueTo = value;
                this.OnPropertyChanged("OldValueTo");
            }
        }

        private decimal _OldDiscPerc;
        public decimal OldDiscPerc
        {
            get
            {
                return _OldDiscPerc;
            }
            set
            {
                _OldDiscPerc = value;
                this.OnPropertyChanged("OldDiscPerc");
            }
        }

        /// <summary>
        /// A plain int tied to no collection; it holds whatever count was assigned.
        /// </summary>
        public int Count { get; set; }

    }
}
