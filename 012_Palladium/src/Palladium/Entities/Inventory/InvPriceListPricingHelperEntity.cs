/*
 * Holds one item's row in price-list pricing, combining part details and costs, stock and selling
 * prices, markup and price level, and promotional and cash pricing together with copies of their
 * earlier values. Thirteen of its forty-two properties keep backing fields and pass their names to
 * OnPropertyChanged; the rest are plain auto-properties that derive nothing.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class InvPriceListPricingHelperEntity:BaseEntity
    {
        private string _strUnit;
        private bool? _bitPromotionalPricing;
        private DateTime? _dtePromotionalStartDate;
        private DateTime? _dtePromotionalEndDate;
        private decimal? _decPromotionalPrice;
        private decimal? _decCashPrice;
        private decimal _stockPrice;
        private decimal _sellPriceExc;
        private decimal _markup;
        private bool _isMarkup;
        private string _priceLevel;
        /// <summary>
        /// Both editing flags start true through their field initialisers, so they read true on a
        /// new row until a caller sets them false.
        /// </summary>
        private bool _IsMarkUpAndPriceLevelAllowEditing = true;
        private bool _IsLinkMarkUpAndPriceLevelAllowEditing = true;

        public InvPriceListPricingHelperEntity():base()
        {

        }

        #region Properties

        public string strPartNumber { get; set; }

        public string strDesc { get; set; }

        public string strUnit { get => _strUnit; set { _strUnit = value; OnPropertyChanged(nameof(strUnit)); } }

        public decimal decLastPPUnit { get; set; }

        public decimal decSelling { get; set; }

        public string strCategory { get; set; }

        public decimal decEstLocalCost { get; set; }

        public decimal decEstImportCost { get; set; }

        public bool bitStockUnit { get; set; }

        public decimal decPricePercentage { get; set; }

        public decimal decBuyoutMarkup { get; set; }

        /// <summary>
        /// The promotional values are nullable, so an unset promotion reads null, but the date and
        /// price copies further down are not nullable; copying a null into them needs a default,
        /// for example DateTime.MinValue or 0 from GetValueOrDefault.
        /// </summary>
        public bool? bitPromotionalPricing { get => _bitPromotionalPricing; set { _bitPromotionalPricing = value; OnPropertyChanged(nameof(bitPromotionalPricing)); } }

        public DateTime? dtePromotionalStartDate { get => _dtePromotionalStartDate; set { _dtePromotionalStartDate = value; OnPropertyChanged(nameof(dtePromotionalStartDate)); } }

        public DateTime? dtePromotionalEndDate { get => _dtePromotionalEndDate; set { _dtePromotionalEndDate = value; OnPropertyChanged(nameof(dtePromotionalEndDate)); } }

        public decimal? decPromotionalPrice { get => _decPromotionalPrice; set { _decPromotionalPrice = value; OnPropertyChanged(nameof(decPromotionalPrice)); } }

        /// <summary>
        /// These four flags stand apart from the promotional values beside them; setting a value
        /// does not change its flag.
        /// </summary>
        public bool IsPromotionalStatus { get; set; }

        public bool IsPromotionalStartDate { get; set; }

        public bool IsPromotionalEndDate { get; set; }

        public bool IsPromotionalPrice { get; set; }

        public bool? bitPromotionalPricingOld { get; set; }

        public DateTime dtePromotionalStartDateOld { get; set; }

        public DateTime dtePromotionalEndDateOld { get; set; }

        public decimal decPromotionalPriceOld { get; set; }

        /// <summary>
        /// bitCashPricing is nullable but bitCashPricingOld is not, and CashPricing and CashPrice
        /// hold text alongside the typed values with no link kept between the two forms.
        /// </summary>
        public bool? bitCashPricing { get; set; }

        public bool bitCashPricingOld { get; set; }

        public string CashPricing { get; set; }

        public decimal? decCashPrice { get => _decCashPrice; set { _decCashPrice = value; OnPropertyChanged(nameof(decCashPrice)); } }

        public decimal decCashPriceOld { get; set; }

        public string CashPrice { get; set; }

        public string LastReceivedCost { get; set; }

        public decimal StockPrice { get => _stockPrice; set { _stockPrice = value; OnPropertyChanged(nameof(StockPrice)); } }

        public decimal SellPriceExc { get => _sellPriceExc; set { _sellPriceExc = value; OnPropertyChanged(nameof(SellPriceExc)); } }

        /// <summary>
        /// SellPriceInc does not notify and is not derived from SellPriceExc, so callers must set
        /// it themselves.
        /// </summary>
        public decimal SellPriceInc { get; set; }

        public decimal OldSellingPrice { get; set; }

        /// <summary>
        /// Flg is an int here, while the price-list and selling copy entities declare Flg as a
        /// decimal.
        /// </summary>
        public int Flg { get; set; }

        public decimal SellUnit { get; set; }

        public decimal Markup { get => _markup; set { _markup = value; OnPropertyChanged(nameof(Markup)); } }

        public bool IsMarkup { get => _isMarkup; set { _isMarkup = value; OnPropertyChanged(nameof(IsMarkup)); } }

        public string PriceLevel { get => _priceLevel; set { _priceLevel = value; OnPropertyChanged(nameof(PriceLevel)); } }

        public bool? Inactive { get; set; }

        public bool IsMarkUpAndPriceLevelAllowEditing { get => _IsMarkUpAndPriceLevelAllowEditing; set { _IsMarkUpAndPriceLevelAllowEditing = value; OnPropertyChanged(nameof(IsMarkUpAndPriceLevelAllowEditing)); } }

        public bool IsLinkMarkUpAndPriceLevelAllowEditing { get => _IsLinkMarkUpAndPriceLevelAllowEditing; set { _IsLinkMarkUpAndPriceLevelAllowEditing = value; OnPropertyChanged(nameof(IsLinkMarkUpAndPriceLevelAllowEditing)); } }
        #endregion
    }
}
