/*
 * Holds one vendor's terms for an item: vendor and item codes and descriptions, unit, warranty
 * days, Price and LocalPrice, discount percentage, two landed-cost figures, a preferred flag and a
 * start and end date. Each public property only reads or writes its own private field. There is no
 * validation, and since the class does not derive from BaseEntity there are no change
 * notifications.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class InvVendorTabEntity
    {
        private string _VendName;
        private string _VendDesc;
        /// <summary>
        /// EffectiveDate is kept as a string, unlike StartDate and EndDate, so nothing here parses
        /// it or compares it as a date.
        /// </summary>
        private string _EffectiveDate;
        private string _ItemCode;
        private string _ItemDesc;
        private string _Unit;
        private int _intWarrantyDays;
        private decimal _decPrice;
        private decimal _localPrice;        
        /// <summary>
        /// Stored exactly as given. Nothing here checks its range or applies it to Price or
        /// LocalPrice.
        /// </summary>
        private decimal _decDiscPerc;
        private decimal _decLandedfactorCost;
        private decimal _decEstimationLandedCost;
        private bool _blnPreferred;
        /// <summary>
        /// Unset DateTime fields stay at DateTime.MinValue rather than null, so an unset start or
        /// end date cannot be told apart by nullness.
        /// </summary>
        private DateTime _dteStartDate;
        private DateTime _dteEndDate;
        public string VendName
        {
            get { return _VendName; }
            set { _VendName = value; }
        }

        public string VendDesc
        {
            get { return _VendDesc; }
            set { _VendDesc = value; }
        }

        public string EffectiveDate
        {
            get { return _EffectiveDate; }
            set { _EffectiveDate = value; }
        }

        public string ItemCode
        {
            get { return _ItemCode; }
            set { _ItemCode = value; }
        }

        public string ItemDesc
        {
            get { return _ItemDesc; }
            set { _ItemDesc = value; }
        }

        public string Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }

        public int WarrantyDays
        {
            get { return _intWarrantyDays; }
            set { _intWarrantyDays = value; }
        }

        public decimal Price
        {
            get { return _decPrice; }
            set { _decPrice = value; }
        }

        public decimal LocalPrice
        {
            get { return _localPrice; }
            set { _localPrice = value; }
        }

        public decimal DiscPerc
        {
            get { return _decDiscPerc; }
            set { _decDiscPerc = value; }
        }

        public decimal LandedfactorCost
        {
            get { return _decLandedfactorCost; }
            set { _decLandedfactorCost = value; }
        }

        public decimal EstimationLandedCost
        {
            get { return _decEstimationLandedCost; }
            set { _decEstimationLandedCost = value; }
        }

        public bool Preferred
        {
            get { return _blnPreferred; }
            set { _blnPreferred = value; }
        }

        public DateTime StartDate
        {
            get { return _dteStartDate; }
            set { _dteStartDate = value; }
        }

        public DateTime EndDate
        {
            get { return _dteEndDate; }
            set { _dteEndDate = value; }
        }
    }
}
