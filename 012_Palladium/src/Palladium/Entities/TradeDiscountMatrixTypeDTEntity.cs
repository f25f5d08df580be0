/*
 * One detail line of a discount matrix: matrix ID, byte Type, line number, value range, discount
 * percentage and part. ValueFrom, ValueTo and DiscPerc report assignments through
 * OnPropertyChanged. The public fields behind them can be written without that report.
 */
using System;

namespace Palladium.Entities
{
    public class TradeDiscountMatrixTypeDTEntity : BaseEntity
    {


        #region Properties
        public Guid MatrixID { get; set; }

        public byte Type { get; set; }

        public int LineNo { get; set; }


        public decimal _valueFrom;
        /// <summary>
        /// No range check: ValueFrom may exceed ValueTo, and DiscPerc has no bounds.
        /// </summary>
        public decimal ValueFrom
        {
            get
            {
                return _valueFrom;
            }
            set
            {
                _valueFrom = value;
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

        #endregion Properties

    }
}
