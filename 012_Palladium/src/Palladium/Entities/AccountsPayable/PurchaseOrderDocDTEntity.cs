/*
 * Holds one purchase order line: part and location, buy and stock quantities with their remaining
 * amounts, exclusive and inclusive prices and totals with F-suffixed counterparts, discount,
 * custom fields, weights, project data, and optional serial and bin details. All members are plain
 * auto-properties, so none raises change notification, and this class computes no total from price
 * and quantity.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.AccountsPayable
{
    public class PurchaseOrderDocDTEntity : BaseEntity
    {
        public string PurchaseOrderDocID { get; set; }
        public int LineNumber { get; set; }
        public string PartNumber { get; set; }
        public string Location { get; set; }
        public string PartDescription { get; set; }
        /// <summary>
        /// Buy and stock quantities carry their own units; this class holds no conversion between
        /// BuyQty and StockQty.
        /// </summary>
        public decimal BuyQty { get; set; }
        public decimal BuyQtyRemain { get; set; }
        public string BuyUnit { get; set; }
        public decimal StockQty { get; set; }
        public decimal StockQtyRemain { get; set; }
        public string StockUnit { get; set; }
        public byte Type { get; set; }
        public decimal PriceEaExc { get; set; }
        public decimal LineTotalExc { get; set; }
        public decimal LineTaxAmount { get; set; }
        public string TaxCode { get; set; }
        public decimal EaIncTax { get; set; }
        public decimal TotalIncTax { get; set; }
        /// <summary>
        /// TaxObj is typed object, so readers must cast it to the concrete tax type they expect.
        /// </summary>
        public object TaxObj { get; set; }
        public string Currency { get; set; }
        public bool IsForeign { get; set; }
        public decimal PriceEaExcF { get; set; }
        public decimal LineTotalExcF { get; set; }
        public decimal LineTaxAmountF { get; set; }
        public decimal EaIncTaxF { get; set; }
        public decimal TotalIncTaxF { get; set; }
        public string InvField1 { get; set; }
        public string InvField2 { get; set; }
        public string InvField3 { get; set; }
        public string InvField4 { get; set; }
        public string InvField5 { get; set; }
        public string InvField6 { get; set; }
        public string LineField1 { get; set; }
        public string LineField2 { get; set; }
        public string LineField3 { get; set; }
        public string LineField4 { get; set; }
        public string LineField5 { get; set; }
        public string LineField6 { get; set; }
        public string LineField7 { get; set; }
        public string LineField8 { get; set; }
        public string LineField9 { get; set; }
        public string LineField10 { get; set; }
        public string LineField11 { get; set; }
        public string LineField12 { get; set; }
        /// <summary>
        /// The line discount percentage and amounts are independent stored values; changing
        /// LineDiscountPercentage does not recompute DiscountAmount.
        /// </summary>
        public decimal LineDiscountPercentage { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal DiscountAmountF { get; set; }
        public bool IsDiscountTax { get; set; }
        public string OrderSODocID { get; set; }
        public string PartExtendedDesc { get; set; }
        public decimal ItemWeight { get; set; }
        public decimal VolumetricWeight { get; set; }
        /// <summary>
        /// An unset TransactionFieldID is Guid.Empty, the default for a Guid, not null.
        /// </summary>
        public Guid TransactionFieldID { get; set; }
        public int SODocItemLineNo { get; set; }
        public string ProjNumber { get; set; }
        public string Stage { get; set; }
        public string CustName { get; set; }
        public bool IsSerialType { get; set; }
        public bool IsMethod { get; set; }
        public string UnitOfMeasure { get; set; }
        public string DimProCode { get; set; }
        public bool IsDimensionExist { get; set; }
        
        /// <summary>
        /// SerialInfo and the three lists below start null; code that appends to them must create
        /// the list first.
        /// </summary>
        public SerialInfoEntity SerialInfo { get; set; }       
        public List<SerialNumberEntity> UserSerialData { get; set; }
        public List<InvDocDTBinEntity> BinData { get; set; }
        public List<SerialNumberAdjustEntity> AdjustUserSerialData { get; set; }
        /// <summary>
        /// BuyQtyRemainActual is stored apart from BuyQtyRemain; nothing here keeps the two equal.
        /// </summary>
        public decimal BuyQtyRemainActual { get; set; }        
        public string BarCode { get; set; }
        public string BarCode2 { get; set; }
        /// <summary>
        /// TaxNotSetup is a plain flag; it is not derived from TaxCode or TaxObj.
        /// </summary>
        public bool TaxNotSetup { get; set; }

    }
}
