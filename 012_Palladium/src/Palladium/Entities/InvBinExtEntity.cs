using System.Collections.Generic;

namespace Palladium.Entities
{
    /// <summary>
    /// A stock item in a bin, extended with issue and document fields for one screen row. decAvail
    /// is stored, not derived, so any change to decOnHand or decAlloc needs it updated too; for
    /// example 12 on hand and 5 allocated should give 7. Unlike the picker entity, bitAllowed,
    /// bitDefault and bitInActive are nullable here, so null means unknown, not false.
    /// </summary>
    public class InvBinExtEntity : BaseEntity
    {
        /// <summary>
        /// Palladium-WMS: [ExternalStockItem].strCode
        /// XAML Binding
        /// </summary>
        public string strPartNumber { get; set; }

        /// <summary>
        /// Palladium-WMS: [ExternalStockItem].strDescription
        /// XAML Binding
        /// </summary>
        public string strDesc { get; set; }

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
        public bool? bitAllowed { get; set; }

        /// <summary>
        /// Palladium-WMS: [InventoryBinLocation].bitDefault
        /// XAML Binding
        /// </summary>
        public bool? bitDefault { get; set; }

        /// <summary>
        /// XAML Binding
        /// </summary>
        public decimal decIssueQty { get; set; }

        /// <summary>
        /// Row Id - XAML Binding
        /// </summary>
        public int intRowId { get; set; }

        /// <summary>
        /// Docket or Sale No
        /// </summary>
        public string strDocId { get; set; }

        /// <summary>
        /// Palladium-WMS: [InventoryBinLocation].strAccSet - XAML Binding
        /// Acct: ExternalStockGroup.strItemGroup
        /// </summary>
        public string strAcctSet { get; set; }

        /// <summary>
        /// XAML Binding
        /// </summary>
        public int intAccess { get; set; }

        /// <summary>
        /// XAML Binding
        /// </summary>
        public decimal decManufacture { get; set; }

        /// <summary>
        /// XAML Binding
        /// </summary>
        public bool? bitInActive { get; set; }

        /// <summary>
        /// XAML Binding
        /// </summary>
        public decimal decOnOrder { get; set; }

        /// <summary>
        /// XAML Binding
        /// </summary>
        public decimal decValue { get; set; }

        /// <summary>
        /// Hold many records for the Picking Locations.
        /// </summary>
        public List<InvBinLocationPickerEntity> InvBinLocationPickerEntitys { get; set; }

        /// <summary>
        /// XAML Binding
        /// </summary>
        public decimal Total { get; set; }

        /// <summary>
        /// Set when this row is tied to a picking bin; read it together with PickingBinId.
        /// </summary>
        public bool IsPickingBin { get; set; }

        /// <summary>
        /// Bin id of the chosen picking bin. It is a long, so zero is the unset value; it matches
        /// lngBinId of one entry in InvBinLocationPickerEntitys.
        /// </summary>
        public long PickingBinId { get; set; }

        /// <summary>
        /// InvBinLocationPickerEntitys is left null here, so code must create the list before
        /// adding picking locations.
        /// </summary>
        public InvBinExtEntity() { }
    }
}
