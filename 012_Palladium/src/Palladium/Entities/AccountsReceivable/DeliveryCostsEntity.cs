/*
 * One delivery-cost line with part, cost, tax code, billing method, location, units and a display
 * price. Only IsInclude calls the inherited OnPropertyChanged, and it does so on every set, even
 * when the value is unchanged.
 */
using System;

namespace Palladium.Entities.AccountsReceivable
{
    public class DeliveryCostsEntity : BaseEntity
    {
        bool _isInclude; public bool IsInclude { get { return _isInclude; } set { _isInclude = value; OnPropertyChanged("IsInclude"); } }
        public string PartNumber { get; set; }
        public string PartDescription { get; set; }
        public decimal DeliveryCost { get; set; }
        public string TaxCode { get; set; }
        public int BillingMethod { get; set; }
        public string Location { get; set; }
        public string Unit { get; set; }
        public string StockUnit { get; set; }
        /// <summary>
        /// Stored as a byte, so the values range from 0 to 255.
        /// </summary>
        public byte Type { get; set; }
        public decimal DisplayPriceEaInc { get; set; }
    }
}
