namespace Palladium.Entities
{
    /// <summary>
    /// One candidate picking bin for a part. decAvail is stored, not computed, so it must be kept
    /// equal to decOnHand minus decAlloc by whoever sets these; for example 10 on hand with 3
    /// allocated gives 7 available. Flags here are plain bool, so a missing value reads as false.
    /// </summary>
    public class InvBinLocationPickerEntity : BaseEntity
    {
        /// <summary>
        /// Palladium-WMS: [ExternalStockItem].strCode
        /// XAML Binding
        /// </summary>
        public string strPartNumber { get; set; }

        /// <summary>
        /// Palladium-WMS: [InventoryBinLocation].lngBinId
        /// XAML Binding
        /// </summary>
        public long lngBinId { get; set; }

        /// <summary>
        /// Palladium-WMS: [InventoryBinLocation].strCode
        /// XAML Binding
        /// </summary>
        public string strBinCode { get; set; }

        /// <summary>
        /// Palladium-WMS: [InventoryBinLocation].strLocation
        /// XAML Binding
        /// </summary>
        public string strLocName { get; set; }

        /// <summary>
        /// Palladium-WMS: [InventoryBinLocation].strDescription
        /// XAML Binding
        /// </summary>
        public string strDescription { get; set; }

        /// <summary>
        /// Available = OnHand - Alloc
        /// XAML Binding
        /// </summary>
        public decimal decAvail { get; set; }

        /// <summary>
        /// Palladium-WMS: [InventoryBinLocation].decAlloc
        /// XAML Binding
        /// </summary>
        public decimal decAlloc { get; set; }

        /// <summary>
        /// Palladium-WMS: [InventoryBinLocation].decOnHand
        /// XAML Binding
        /// </summary>
        public decimal decOnHand { get; set; }

        /// <summary>
        /// Palladium-WMS: [InventoryBinLocation].decMaximumQty
        /// XAML Binding
        /// </summary>
        public decimal decMaximumQty { get; set; }

        /// <summary>
        /// Palladium-WMS: [InventoryBinLocation].bitAllowed
        /// XAML Binding
        /// </summary>
        public bool bitAllowed { get; set; }

        /// <summary>
        /// Palladium-WMS: [InventoryBinLocation].bitDefault
        /// XAML Binding
        /// </summary>
        public bool bitDefault { get; set; }

        /// <summary>
        /// Parameterless constructor lets binding and deserializers create instances before setting
        /// properties.
        /// </summary>
        public InvBinLocationPickerEntity() { }
    }
}
