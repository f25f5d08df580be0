using System;
using Palladium.Entities;

namespace Palladium.Entities.PointOfSale
{
    /// <summary>
    /// One tender type's expected total for a drawer session next to the counted Actual and its
    /// Variance.
    /// </summary>
    public class POSDrsSplitPmtEntity : BaseEntity
    {
        /// <summary>
        /// Session ID
        /// </summary>
        public Guid uidSessionID { get; set; }

        /// <summary>
        /// Payment Type Name
        /// </summary>
        public string strPaymentTypeName { get; set; }

        /// <summary>
        /// Transaction Journal GL
        /// </summary>
        public string intGLNumber { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public decimal decTotal { get; set; }

        /// <summary>
        /// Is Pmt Foreign
        /// </summary>
        public bool bitIsForeign { get; set; }

        /// <summary>
        /// Exchange Value
        /// </summary>
        public decimal decExchange { get; set; }

        /// <summary>
        /// Foreign Payment
        /// </summary>
        public decimal decTotalF { get; set; }

        /// <summary>
        /// Drawer Amount
        /// </summary>
        public decimal DrawerAmount { get; set; }

        /// <summary>
        /// Backing members; Actual and Variance notify on set, while other fields here do not.
        /// </summary>
        decimal _actual { get; set; }
        public decimal Actual
        {
            get
            {
                return _actual;
            }
            set
            {
                _actual = value;
                OnPropertyChanged("Actual");
            }
        }

        decimal _variance { get; set; }
        /// <summary>
        /// Stored, not worked out from Actual; whoever sets Actual has to update it as well.
        /// </summary>
        public decimal Variance
        {
            get
            {
                return _variance;
            }
            set
            {
                _variance = value;
                OnPropertyChanged("Variance");
            }
        }

        /// <summary>
        /// Marks the cash row, as chosen for SelectedCashTenderType when closing.
        /// </summary>
        public bool IsCash { get; set; }
        public string strCurrency { get; set; }

    }
}
