using System;

namespace Palladium.Entities.PointOfSale
{
    /// <summary>
    /// One price line for an item: price list, unit with conversion, and a valid date range.
    /// </summary>
    public class SalesPricePOSEntity
    {
        /// <summary>
        /// Pricelist
        /// </summary>
        public string Pricelist { get; set; }

        /// <summary>
        /// Unit
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// Selling
        /// </summary>
        public decimal Selling { get; set; }

        /// <summary>
        /// UnitPrice
        /// </summary>
        public decimal UnitPrice { get; set; }

        /// <summary>
        /// PriceListType
        /// </summary>
        public int PriceListType { get; set; }

        /// <summary>
        /// ConversionFactor
        /// </summary>
        public decimal ConversionFactor { get; set; }

        /// <summary>
        /// ConversionType
        /// </summary>
        public string ConversionType { get; set; }

        /// <summary>
        /// Conversion
        /// </summary>
        public string Conversion { get; set; }

        /// <summary>
        /// Sell from Stock
        /// </summary>
        public decimal SellFromStock { get; set; }

        /// <summary>
        /// StartDate
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// FinishDate
        /// </summary>
        public DateTime FinishDate { get; set; }
    }
}
