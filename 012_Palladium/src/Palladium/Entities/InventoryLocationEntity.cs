/*
 * Describes one inventory location: descriptive flags for customer and vendor use, decimal
 * quantity and value figures, and string display forms.
 */
using System;
using System.Data.Common;

namespace Palladium.Entities
{
    public class InventoryLocationEntity : BaseEntity
    {
        public InventoryLocationEntity()
        {

            
        }
        public string LocationName { get; set; }
        public string Description { get; set; }
        public bool IsDefault { get; set; }
        public int Type { get; set; }
        public bool IsCustSale { get; set; }
        public bool IsCustReturn { get; set; }
        public bool IsVendReceive { get; set; }
        public bool IsVendReturn { get; set; }
        /// <summary>
        /// Each quantity figure is stored on its own; nothing here derives Avail from OnHand and
        /// Alloc, so the values are only as consistent as whatever sets them.
        /// </summary>
        public decimal Avail { get; set; }
        public decimal Alloc { get; set; }
        public decimal OnHand { get; set; }
        public decimal OnOrder { get; set; }
        public decimal Value { get; set; }        
        public decimal Manufacture { get; set; }
        public string AcctSet { get; set; }
        public string BinLoc { get; set; }
        /// <summary>
        /// DisplayValue and DisplayType are strings kept beside the numeric Value and integer Type;
        /// nothing links them.
        /// </summary>
        public string DisplayValue { get; set; }
        public string DisplayType { get; set; }
    }
}
