/*
 * Groups the data written when a purchase document is saved: one header object, a list of vendor
 * line entities, and a list of dimension entities. The constructor creates all three, so a new
 * instance starts with an empty header and empty lists rather than nulls.
 * PurchasessREDTVendorEntity describes one line with quantities in buy and stock units, tax,
 * totals, custom fields, discounts and dimension markers.
 */
#region Using
using System;
using System.Collections.Generic;

#endregion

namespace Palladium.Entities.AccountsPayable
{
    public class PurchasesSaveDocSetEntity : BaseEntity
    {
        /// <summary>
        /// These are public fields, not properties, so callers can replace them with null after
        /// construction. Data binding that looks only for properties will not see them.
        /// </summary>
        public PurchaseREEntity PurchaseREEntity;
        public List<PurchasessREDTVendorEntity> PurchasessREDTVendorEntity;
        public List<InvoiceDocDimensionsEntity> InvoiceDocDimensionsEntities;

        /// <summary>
        /// Creating all three members here means callers can add lines and dimensions straight away
        /// without null checks, as long as nothing reassigns the fields.
        /// </summary>
        public PurchasesSaveDocSetEntity()
        {
            PurchaseREEntity = new PurchaseREEntity();
            PurchasessREDTVendorEntity = new List<PurchasessREDTVendorEntity>();
            InvoiceDocDimensionsEntities = new List<InvoiceDocDimensionsEntity>();
        }
    }
    /// <summary>
    /// Every member is an automatic property, so setting a value raises no notification despite the
    /// BaseEntity base.
    /// </summary>
    public class PurchasessREDTVendorEntity : BaseEntity
    {
        public int LineNo { get; set; }
        public string PartNumber { get; set; }
        public string REName { get; set; }
        public string Location { get; set; }
        public string PartDesc { get; set; }
        /// <summary>
        /// BuyQty/BuyUnit and StockQty/StockUnit are kept side by side. BuyToStock is stored too,
        /// but nothing here multiplies one quantity into the other.
        /// </summary>
        public decimal BuyQty { get; set; }
        public string BuyUnit { get; set; }
        public decimal StockQty { get; set; }
        public string StockUnit { get; set; }
        public decimal EaIncTax { get; set; }
        public string TaxCode { get; set; }
        public decimal LineTaxAmt { get; set; }
        public decimal TotIncTax { get; set; }
        /// <summary>
        /// The tax object is held as raw bytes. The property stores the array reference, so changes
        /// made to the array elsewhere appear here.
        /// </summary>
        public byte[] imgTaxObj { get; set; }
        public decimal BuyToStock { get; set; }
        public decimal lppbuy { get; set; }
        public decimal Fixed { get; set; }
        public decimal LineTotInc { get; set; }
        public bool UseLLp { get; set; }
        /// <summary>
        /// Type is an int on this line entity, while PurchasesHelperEntity keeps Type as a byte, so
        /// copying the helper's value here widens without loss.
        /// </summary>
        public int Type { get; set; }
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
        public decimal LineDiscPerc { get; set; }
        public decimal LineDiscAmt { get; set; }
        public bool InvSerialType { get; set; }

        /// <summary>
        /// DimProCode and bitDimensionExist are set independently, so nothing here makes the flag
        /// follow whether a code is present.
        /// </summary>
        public string DimProCode { get; set; }
        public bool bitDimensionExist { get; set; }
    }
}
