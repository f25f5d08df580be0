/*
 * Holds an upsell entry on BaseEntity: a part, a quantity, flags for several document kinds, a
 * description and a selection state. Most properties store into a private backing member and then
 * call the inherited OnPropertyChanged with their own name through nameof. That call runs on every
 * assignment, even when the value is unchanged. PartItemNumber, PointOfSale, UpsellDescription,
 * Selling, LocationName and Guid are plain auto-properties, so assigning them makes no such call.
 */
using System;

namespace Palladium.Entities
{
    public class InvUpsellEntity : BaseEntity 
    {
        public string PartItemNumber { get; set; }
        /// <summary>
        /// QtyToUse is a decimal with no range check, so zero, negative and fractional quantities
        /// are all accepted.
        /// </summary>
        public decimal QtyToUse
        {
            get { return _qtyToUse; }
            set { _qtyToUse = value; OnPropertyChanged(nameof(QtyToUse)); }
        }
        private decimal _qtyToUse;

        public bool IsSalesInvoice
        {
            get { return _isSalesInvoice; }
            set { _isSalesInvoice = value; OnPropertyChanged(nameof(IsSalesInvoice)); }
        }
        private bool _isSalesInvoice;

        public bool IsSalesQuote
        {
            get { return _isSalesQuote; }
            set { _isSalesQuote = value; OnPropertyChanged(nameof(IsSalesQuote)); }
        }
        private bool _isSalesQuote;

        public bool IsSalesOrder
        {
            get { return _isSalesOrder; }
            set { _isSalesOrder = value; OnPropertyChanged(nameof(IsSalesOrder)); }
        }
        private bool _isSalesOrder;

        public bool IsFreehandQuote
        {
            get { return _isFreehandQuote; }
            set { _isFreehandQuote = value; OnPropertyChanged(nameof(IsFreehandQuote)); }
        }
        private bool _isFreehandQuote;

        /// <summary>
        /// IsUseProportionateQty is only stored here; nothing in this class scales QtyToUse by it.
        /// </summary>
        public bool IsUseProportionateQty
        {
            get { return _isUseProportionateQty; }
            set { _isUseProportionateQty = value; OnPropertyChanged(nameof(IsUseProportionateQty)); }
        }
        private bool _isUseProportionateQty;

        public bool IsSalesLayby
        {
            get { return _isSalesLayby; }
            set { _isSalesLayby = value; OnPropertyChanged(nameof(IsSalesLayby)); }
        }
        private bool _isSalesLayby;

        public bool IsPOS
        {
            get { return _isPOS; }
            set { _isPOS = value; OnPropertyChanged(nameof(IsPOS)); }
        }
        private bool _isPOS;
        public string Description
        {
            get { return _description; }
            set { _description = value; OnPropertyChanged(nameof(Description)); }
        }
        private string _description;
        public string PartNumber
        {
            get { return _partNumber; }
            set { _partNumber = value; OnPropertyChanged(nameof(PartNumber)); }
        }
        private string _partNumber;

        /// <summary>
        /// PointOfSale is a separate property from IsPOS; setting one leaves the other as it was.
        /// </summary>
        public bool PointOfSale { get; set; }
        /// <summary>
        /// Backing store for IsSelected, declared as a private auto-property rather than a field.
        /// Only the IsSelected setter writes it inside this class, so every change made through the
        /// public property is followed by the OnPropertyChanged call.
        /// </summary>
        private bool _isSelected { get; set; }
        public string UpsellDescription { get; set; }
        public decimal Selling { get; set; }
        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; OnPropertyChanged(nameof(IsSelected)); }
        }
        public string LocationName { get; set; }
        /// <summary>
        /// Null until assigned; nothing here generates a value.
        /// </summary>
        public Guid? Guid { get; set; }
    }
}
