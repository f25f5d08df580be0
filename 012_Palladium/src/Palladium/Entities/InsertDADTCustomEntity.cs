/*
 * Carries one line of data for an insert operation as plain auto-properties with no logic of its
 * own, on top of BaseEntity. Quantities and amounts come in several parallel forms: stock and unit
 * quantities, exclusive and inclusive amounts, F-suffixed and unsuffixed values, and display
 * values. Nothing in the class derives one form from another, so the code that fills it must set
 * every related member itself. Reference-type members stay null until assigned, while value-type
 * members start at 0, false or Guid.Empty.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class InsertDADTCustomEntity : BaseEntity
    {
        #region Constructor

        public InsertDADTCustomEntity()
        {

        }

        #endregion Constructor

        #region Properties

        public string OrdDADocID { get; set; }
        /// <summary>
        /// LineNo and LineNumber further down are separate ints, so setting one leaves the other at
        /// 0.
        /// </summary>
        public int LineNo { get; set; }
        public string PartNumber { get; set; }
        public string Location { get; set; }
        public string PartDesc { get; set; }
        public decimal Qty { get; set; }
        public decimal QtyRemain { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// StockQty, StockQtyRemain and StockUnit sit beside Qty, QtyRemain and Unit as independent
        /// values, and no unit conversion happens here.
        /// </summary>
        public decimal StockQty { get; set; }
        public decimal StockQtyRemain { get; set; }
        public string StockUnit { get; set; }
        public byte Type { get; set; }
        public decimal PriceEaExc { get; set; }
        public decimal LineTotExc { get; set; }
        public decimal LineTaxAmt { get; set; }
        public string TaxCode { get; set; }
        public decimal PriceEaInc { get; set; }
        public decimal LineTotInc { get; set; }
        public decimal DisplayLineTot { get; set; }
        /// <summary>
        /// ImageTaxObj and TaxObj are both raw byte arrays and TaxObject is an untyped object; all
        /// three are kept apart and never converted into one another.
        /// </summary>
        public byte[] ImageTaxObj { get; set; }
        public string Currency { get; set; }
        public bool IsForeign { get; set; }
        /// <summary>
        /// Each F-suffixed amount, such as PriceEaExcF, is assigned independently of its unsuffixed
        /// partner PriceEaExc.
        /// </summary>
        public decimal PriceEaExcF { get; set; }
        public decimal DisplayEaIncPrice { get; set; }
        public decimal LineTotExcF { get; set; }
        public decimal LineTaxAmtF { get; set; }
        public decimal DisplayLineTaxAmt { get; set; }
        public decimal EaIncTaxF { get; set; }
        public decimal TotIncTaxF { get; set; }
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
        public decimal LineDiscAmtF { get; set; }
        public bool IsDiscountTax { get; set; }
        public decimal COGS { get; set; }
        public string SalesName { get; set; }
        public decimal ItemWeight { get; set; }
        public decimal VolumetricWeight { get; set; }
        public bool IsContainerItem { get; set; }
        public bool IsDelCost { get; set; }
        public int BillingMethod { get; set; }
        public decimal BuyoutCost { get; set; }
        public Guid TransactionFieldID { get; set; }
        public string PartExtendedDescription { get; set; }
        /// <summary>
        /// Starts as null because the constructor creates no list, so check for null before
        /// iterating.
        /// </summary>
        public List<SerialNumberAdjustEntity> UserData { get; set; }
        public string SerialOrLot { get; set; }
        public object TaxObject { get; set; }
        public decimal SellFromStock { get; set; }
        public string ProjNumber { get; set; }
        public bool IsInvSerialType { get; set; }
        public string DimProCode { get; set; }
        public string UnitOfMeasure { get; set; }
        public bool IsDimensionExist { get; set; }
        public decimal OrigQty { get; set; }
        public Guid Dimensionguid { get; set; }
        public decimal EaIncTax { get; set; }
        public decimal TotIncTax { get; set; }
        public byte[] TaxObj { get; set; }
        public int LineNumber { get; set; }
        /// <summary>
        /// Nullable, so null can be told apart from any assigned Guid, Guid.Empty included.
        /// </summary>
        public Guid? ContainerItemID { get; set; }
        public string StrGRVDocNum { get; set; }
        public bool BitFromGRV { get; set; }
        public int IntGRVLineNo { get; set; }
        #endregion Properties
    }
}
