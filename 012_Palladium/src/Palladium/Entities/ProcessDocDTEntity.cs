/*
 * Represents one line of a process document, keyed by ProcessDocID and LineNo. It holds part,
 * location, quoted and job quantities, unit and item type, tax code, and line discount. Prices and
 * line totals are kept exclusive and inclusive of tax in two parallel sets. The line also carries
 * stock and sell units, serial data lists, bin placement, revision details and auto-build figures.
 * Only the bin-related properties and RowId, OldQty and OldLocation have private backing fields
 * and call OnPropertyChanged; everything else is a plain auto-property.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class ProcessDocDTEntity : BaseEntity
    {
        /// <summary>
        /// These seven private fields back the only properties here that notify changes.
        /// </summary>
        private object _binId;
        private string _binIdString;
        private string _binLocation;
        private string _binCode;
        private int _rowId;
        private decimal _oldQty;
        private string _oldLocation;
        public long ProcessDocDTID { get; set; }
        public string ProcessDocID { get; set; }
        public int LineNo { get; set; }
        public string PartNumber { get; set; }
        public string Location { get; set; }
        public string PartDesc { get; set; }
        /// <summary>
        /// QuotedQty, JobQty, StockQty, StockQtyRemain and QtyRemaining are independent stores.
        /// Changing one does not adjust any of the others.
        /// </summary>
        public decimal QuotedQty { get; set; }
        public decimal JobQty { get; set; }
        public string Unit { get; set; }
        public Byte ItemType { get; set; }
        public string TaxCode { get; set; }
        public string Currency { get; set; }
        public bool IsForeign { get; set; }
        public decimal LineDiscPerc { get; set; }
        public decimal LineDiscAmt { get; set; }
        public decimal LineDiscAmtF { get; set; }
        public bool IsDiscountTax { get; set; }
        public decimal StockQty { get; set; }
        public string StockUnit { get; set; }
        public decimal StockQtyRemain { get; set; }
        /// <summary>
        /// None of the price, tax or total fields is derived here. For PriceEaExc 10 and JobQty 2,
        /// LineTotExc still holds whatever was last assigned, not 20.
        /// </summary>
        public decimal PriceEaExc { get; set; }
        public decimal LineTotExc { get; set; }
        public decimal LineTaxAmt { get; set; }
        public decimal PriceEaInc { get; set; }
        public decimal LineTotInc { get; set; }

        public decimal PriceEaExcF { get; set; }
        public decimal LineTotExcF { get; set; }
        public decimal LineTaxAmtF { get; set; }
        public decimal EaIncTaxF { get; set; }
        public decimal TotIncTaxF { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime UpdatedDate { get; set; }
        public string CreatedBy { get; set; }
        public string UpdatedBy { get; set; }
        public bool IsDelCost { get; set; }
        public int BillingMethod { get; set; }
        public decimal QtyRemaining { get; set; }
        public string SalesName { get; set; }
        public string PartExtendedDesc { get; set; }
        public decimal BuyoutCost { get; set; }
        /// <summary>
        /// TaxObj is an opaque byte array that this class only carries; it is null until assigned.
        /// </summary>
        public byte[] TaxObj { get; set; }

        public decimal ItemWeight { get; set; }
        public decimal VolumetricWeight { get; set; }

        public Guid TransactionFieldID { get; set; }

        public decimal GPCalc { get; set; }
        public string SellUnit { get; set; }
        public string SellStockUnit { get; set; }
        public decimal SellFromStock { get; set; }

        public bool IsInvSerialType { get; set; }
        public string UnitOfMeasure { get; set; }
        public decimal ReturnQty { get; set; }
        public string SerialOrLot { get; set; }
        public decimal InvoicedQty { get; set; }

        public decimal StandardCost { get; set; }
        public decimal LastPPUnit { get; set; }

        /// <summary>
        /// UserData and UserDataFromRequisition start as null rather than empty lists.
        /// </summary>
        public List<SerialNumberEntity> UserData { get; set; }
        public decimal UsedQty { get; set; }
        public decimal QtyFromReqvisition { get; set; }

        /// <summary>
        /// BinId is typed object and keeps whatever type is assigned. Code that reads it has to
        /// check that type before converting.
        /// </summary>
        public object BinId
        {
            get { return _binId; }
            set
            {
                _binId = value;
                OnPropertyChanged("BinId");
            }
        }
        /// <summary>
        /// Setting BinIdString first stores the string and then assigns that same string to BinId,
        /// which notifies "BinId", before notifying "BinIdString". After BinIdString = "17", BinId
        /// holds the string "17", not a number. Setting BinId directly leaves BinIdString
        /// unchanged.
        /// </summary>
        public string BinIdString
        {
            get { return _binIdString; }
            set
            {
                _binIdString = value;
                BinId = _binIdString;
                OnPropertyChanged("BinIdString");
            }
        }
        public string BinLocation
        {
            get { return _binLocation; }
            set
            {
                _binLocation = value;
                OnPropertyChanged("BinLocation");
            }
        }
        public string BinCode
        {
            get { return _binCode; }
            set
            {
                _binCode = value;
                OnPropertyChanged("BinCode");
            }
        }
        public int RowId
        {
            get { return _rowId; }
            set
            {
                _rowId = value;
                OnPropertyChanged("RowId");
            }
        }
        /// <summary>
        /// OldQty and OldLocation are filled only when assigned, and nothing here copies Qty or
        /// Location into them on change.
        /// </summary>
        public decimal OldQty
        {
            get { return _oldQty; }
            set
            {
                _oldQty = value;
                OnPropertyChanged("OldQty");
            }
        }
        public string OldLocation
        {
            get { return _oldLocation; }
            set
            {
                _oldLocation = value;
                OnPropertyChanged("OldLocation");
            }
        }
        public Int64 EntID { get; set; }
        public int RevisionNumber { get; set; }
        public DateTime RevisionDate { get; set; }
        public decimal Qty { get; set; }
        public string DocID { get; set; }

        public List<SerialNumberEntity> UserDataFromRequisition { get; set; }
        /// <summary>
        /// The auto-build flags and amounts are stored values only; this class performs no build
        /// calculation from them.
        /// </summary>
        public bool IsAutoBuild { get; set; }
        public bool IsAutoBuildSameLoc { get; set; }
        public decimal AutoBuildLRC { get; set; }
        public decimal AutoBuildSC { get; set; }
        public decimal AutoBuildMALocDef { get; set; }
        public decimal AutoBuildMALocation { get; set; }
        public decimal AutoBuildMAMain { get; set; }
        /// <summary>
        /// IsDeletedRow only marks the line; it does not remove the line from any collection.
        /// </summary>
        public bool IsDeletedRow { get; set; }

        public string ProjNumber { get; set; }
        public decimal decCOGS { get; set; }
    }
}
