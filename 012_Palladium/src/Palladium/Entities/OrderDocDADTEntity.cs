/*
 * Represents one document line, keyed by OrdDADocID and LineNo, with part, location and unit data,
 * several quantity and stock figures, and two sets of price, tax and discount amounts. It also
 * holds bin assignment, GRV-related values and free-form InvField and LineField strings. Most
 * properties store into a private field and then call BaseEntity's OnPropertyChanged with their
 * own name; the rest are auto-properties that notify nothing. Setters only store values: none
 * validates, rounds or recalculates a total, so callers must keep prices, quantities and totals
 * consistent themselves. The only cross-property effect is that BinIdString and BinIdLong both
 * overwrite BinId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities
{
    public class OrderDocDADTEntity : BaseEntity
    {

        public string OrdDADocID { get; set; }
        /// <summary>
        /// Each notifying property stores the value and then passes its name as a string literal.
        /// Renaming a property without changing its literal makes listeners receive an outdated
        /// name.
        /// </summary>
        private int _lineNo;
        public int LineNo
        {
            get { return _lineNo; }
            set
            {
                _lineNo = value;
                OnPropertyChanged("LineNo");
            }
        }
        /// <summary>
        /// Backing field for SerialOrLot, declared here but used by that property further down.
        /// </summary>
        private string _serialOrLot;
        private string _partNumber;
        public string PartNumber
        {
            get { return _partNumber; }
            set
            {
                _partNumber = value;
                OnPropertyChanged("PartNumber");
            }
        }
        private string _location;
        public string Location
        {
            get { return _location; }
            set
            {
                _location = value;
                OnPropertyChanged("Location");
            }
        }
        private string _partDesc;
        public string PartDesc
        {
            get { return _partDesc; }
            set
            {
                _partDesc = value;
                OnPropertyChanged("PartDesc");
            }
        }
        /// <summary>
        /// Qty and QtyRemaining are decimals, while RemainQty further down is an int with its own
        /// field _remainQty. All three are stored separately, and setting one leaves the others
        /// unchanged.
        /// </summary>
        private decimal _qty;
        public decimal Qty
        {
            get { return _qty; }
            set
            {
                _qty = value;
                OnPropertyChanged("Qty");
            }
        }
        private decimal _qtyRemaining;
        public decimal QtyRemaining
        {
            get { return _qtyRemaining; }
            set
            {
                _qtyRemaining = value;
                OnPropertyChanged("QtyRemaining");
            }
        }
        /// <summary>
        /// Backing field for the RemainQty property near the end of the class.
        /// </summary>
        private int _remainQty;
        private string _unit;
        public string Unit
        {
            get { return _unit; }
            set
            {
                _unit = value;
                OnPropertyChanged("Unit");
            }
        }
        /// <summary>
        /// StockQty, StockQtyRemain and StockUnit form a second set of quantity values beside Qty,
        /// QtyRemaining and Unit; no conversion between the two sets happens here.
        /// </summary>
        private decimal _stockQty;
        public decimal StockQty
        {
            get { return _stockQty; }
            set
            {
                _stockQty = value;
                OnPropertyChanged("StockQty");
            }
        }
        private decimal _stockQtyRemain;
        public decimal StockQtyRemain
        {
            get { return _stockQtyRemain; }
            set
            {
                _stockQtyRemain = value;
                OnPropertyChanged("StockQtyRemain");
            }
        }
        private string _stockUnit;
        public string StockUnit
        {
            get { return _stockUnit; }
            set
            {
                _stockUnit = value;
                OnPropertyChanged("StockUnit");
            }
        }
        /// <summary>
        /// A byte, so only values from 0 to 255 fit; what each value means is decided by the code
        /// that reads it.
        /// </summary>
        private byte _type;
        public byte Type
        {
            get { return _type; }
            set
            {
                _type = value;
                OnPropertyChanged("Type");
            }
        }
        /// <summary>
        /// PriceEaExc, LineTotExc, LineTaxAmt, PriceEaInc and LineTotInc are stored independently.
        /// For example, setting Qty to 3 leaves LineTotExc as it was, so the caller must also set
        /// the totals.
        /// </summary>
        private decimal _priceEaExc;
        public decimal PriceEaExc
        {
            get { return _priceEaExc; }
            set
            {
                _priceEaExc = value;
                OnPropertyChanged("PriceEaExc");
            }
        }
        private decimal _lineTotExc;
        public decimal LineTotExc
        {
            get { return _lineTotExc; }
            set
            {
                _lineTotExc = value;
                OnPropertyChanged("LineTotExc");
            }
        }
        private decimal _lineTaxAmt;
        public decimal LineTaxAmt
        {
            get { return _lineTaxAmt; }
            set
            {
                _lineTaxAmt = value;
                OnPropertyChanged("LineTaxAmt");
            }
        }
        private string _taxCode;
        public string TaxCode
        {
            get { return _taxCode; }
            set
            {
                _taxCode = value;
                OnPropertyChanged("TaxCode");
            }
        }
        private decimal _priceEaInc;
        public decimal PriceEaInc
        {
            get { return _priceEaInc; }
            set
            {
                _priceEaInc = value;
                OnPropertyChanged("PriceEaInc");
            }
        }
        private decimal _lineTotInc;
        public decimal LineTotInc
        {
            get { return _lineTotInc; }
            set
            {
                _lineTotInc = value;
                OnPropertyChanged("LineTotInc");
            }
        }
        /// <summary>
        /// DisplayLineTot and the other Display properties are separate stored values, not computed
        /// from the line totals.
        /// </summary>
        private decimal _displayLineTot;
        public decimal DisplayLineTot
        {
            get { return _displayLineTot; }
            set
            {
                _displayLineTot = value;
                OnPropertyChanged("DisplayLineTot");
            }
        }
        /// <summary>
        /// TaxObj and ImageTaxObj keep the array reference they are given. Later changes to the
        /// contents of that array show through here without any change notification.
        /// </summary>
        private byte[] _TaxObj;
        public byte[] TaxObj
        {
            get { return _TaxObj; }
            set
            {
                _TaxObj = value;
                OnPropertyChanged("TaxObj");
            }
        }
        private byte[] _ImageTaxObj;
        public byte[] ImageTaxObj
        {
            get { return _ImageTaxObj; }
            set
            {
                _ImageTaxObj = value;
                OnPropertyChanged("ImageTaxObj");
            }
        }
        /// <summary>
        /// Currency and IsForeign are stored apart from the F-suffixed amounts that follow;
        /// changing IsForeign neither clears nor fills those amounts.
        /// </summary>
        private string _currency;
        public string Currency
        {
            get { return _currency; }
            set
            {
                _currency = value;
                OnPropertyChanged("Currency");
            }
        }
        private bool _isForeign;
        public bool IsForeign
        {
            get { return _isForeign; }
            set
            {
                _isForeign = value;
                OnPropertyChanged("IsForeign");
            }
        }
        /// <summary>
        /// PriceEaExcF, LineTotExcF, LineTaxAmtF, EaIncTaxF, TotIncTaxF and LineDiscAmtF form a
        /// second set of amounts, and each one is set on its own.
        /// </summary>
        private decimal _priceEaExcF;
        public decimal PriceEaExcF
        {
            get { return _priceEaExcF; }
            set
            {
                _priceEaExcF = value;
                OnPropertyChanged("PriceEaExcF");
            }
        }
        private decimal _displayEaIncPrice;
        public decimal DisplayEaIncPrice
        {
            get { return _displayEaIncPrice; }
            set
            {
                _displayEaIncPrice = value;
                OnPropertyChanged("DisplayEaIncPrice");
            }
        }
        private decimal _lineTotExcF;
        public decimal LineTotExcF
        {
            get { return _lineTotExcF; }
            set
            {
                _lineTotExcF = value;
                OnPropertyChanged("LineTotExcF");
            }
        }
        private decimal _lineTaxAmtF;
        public decimal LineTaxAmtF
        {
            get { return _lineTaxAmtF; }
            set
            {
                _lineTaxAmtF = value;
                OnPropertyChanged("LineTaxAmtF");
            }
        }
        private decimal _displayLineTaxAmt;
        public decimal DisplayLineTaxAmt
        {
            get { return _displayLineTaxAmt; }
            set
            {
                _displayLineTaxAmt = value;
                OnPropertyChanged("DisplayLineTaxAmt");
            }
        }
        private decimal _eaIncTaxF;
        public decimal EaIncTaxF
        {
            get { return _eaIncTaxF; }
            set
            {
                _eaIncTaxF = value;
                OnPropertyChanged("EaIncTaxF");
            }
        }
        private decimal _totIncTaxF;
        public decimal TotIncTaxF
        {
            get { return _totIncTaxF; }
            set
            {
                _totIncTaxF = value;
                OnPropertyChanged("TotIncTaxF");
            }
        }
        /// <summary>
        /// InvField1 to InvField6 and LineField1 to LineField12 are auto-properties, so changing
        /// them raises no OnPropertyChanged call, unlike most properties around them.
        /// </summary>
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
        /// LineDiscPerc and LineDiscAmt are both stored. Setting LineDiscPerc to 10 on a line total
        /// of 200 leaves LineDiscAmt at whatever value it already held.
        /// </summary>
        private decimal _lineDiscPerc;
        public decimal LineDiscPerc
        {
            get { return _lineDiscPerc; }
            set
            {
                _lineDiscPerc = value;
                OnPropertyChanged("LineDiscPerc");
            }
        }
        private decimal _lineDiscAmt;
        public decimal LineDiscAmt
        {
            get { return _lineDiscAmt; }
            set
            {
                _lineDiscAmt = value;
                OnPropertyChanged("LineDiscAmt");
            }
        }
        private decimal _lineDiscAmtF;
        public decimal LineDiscAmtF
        {
            get { return _lineDiscAmtF; }
            set
            {
                _lineDiscAmtF = value;
                OnPropertyChanged("LineDiscAmtF");
            }
        }
        /// <summary>
        /// IsDiscountTax is a plain auto-property, so toggling it notifies nothing.
        /// </summary>
        public bool IsDiscountTax { get; set; }

        private decimal _cOGS;
        public decimal COGS
        {
            get { return _cOGS; }
            set
            {
                _cOGS = value;
                OnPropertyChanged("COGS");
            }
        }
        public string SalesName { get; set; }
        private decimal _itemWeight;
        public decimal ItemWeight
        {
            get { return _itemWeight; }
            set
            {
                _itemWeight = value;
                OnPropertyChanged("ItemWeight");
            }
        }
        private decimal _volumetricWeight;
        public decimal VolumetricWeight
        {
            get { return _volumetricWeight; }
            set
            {
                _volumetricWeight = value;
                OnPropertyChanged("VolumetricWeight");
            }
        }
        public bool IsContainerItem { get; set; }
        public bool IsDelCost { get; set; }
        /// <summary>
        /// An int whose values are interpreted by the code that reads it; no range is enforced
        /// here.
        /// </summary>
        private int _billingMethod;
        public int BillingMethod
        {
            get { return _billingMethod; }
            set
            {
                _billingMethod = value;
                OnPropertyChanged("BillingMethod");
            }
        }
        private decimal _buyoutCost;
        public decimal BuyoutCost
        {
            get { return _buyoutCost; }
            set
            {
                _buyoutCost = value;
                OnPropertyChanged("BuyoutCost");
            }
        }
        /// <summary>
        /// An unset Guid reads as Guid.Empty, whereas ContainerItemID below is nullable and reads
        /// as null, so the two use different markers for "not set".
        /// </summary>
        public Guid TransactionFieldID { get; set; }
        public string PartExtendedDescription { get; set; }
        /// <summary>
        /// UserData and BinData start null, because no constructor creates these lists.
        /// </summary>
        public List<SerialNumberEntity> UserData { get; set; }
        /// <summary>
        /// Uses the _serialOrLot field declared near the top of the class.
        /// </summary>
        public string SerialOrLot
        {
            get { return _serialOrLot; }
            set
            {
                _serialOrLot = value;
                OnPropertyChanged("SerialOrLot");
            }
        }
        /// <summary>
        /// Typed as object and kept apart from the byte-array TaxObj; setting one does not update
        /// the other.
        /// </summary>
        private object _taxObject;
        public object TaxObject
        {
            get { return _taxObject; }
            set
            {
                _taxObject = value;
                OnPropertyChanged("TaxObject");
            }
        }
        private decimal _sellFromStock;
        public decimal SellFromStock
        {
            get { return _sellFromStock; }
            set
            {
                _sellFromStock = value;
                OnPropertyChanged("SellFromStock");
            }
        }
        public Guid? ContainerItemID { get; set; }
        private string _unitInvisible;
        public string UnitInvisible
        {
            get { return _unitInvisible; }
            set
            {
                _unitInvisible = value;
                OnPropertyChanged("UnitInvisible");
            }
        }
        /// <summary>
        /// An int, unlike the decimal QtyRemaining and DAQtyRemain, so fractional quantities cannot
        /// be held here.
        /// </summary>
        public int RemainQty
        {
            get { return _remainQty; }
            set
            {
                _remainQty = value;
                OnPropertyChanged("RemainQty");
            }
        }
        private string _binCode;
        public string BinCode
        {
            get { return _binCode; }
            set
            {
                _binCode = value;
                OnPropertyChanged("BinCode");
            }
        }
        /// <summary>
        /// Holds whichever of BinIdString or BinIdLong was set last, boxed as that type. Setting
        /// BinIdLong to 42 makes BinId a long 42; setting BinIdString to "A1" afterwards makes
        /// BinId the string "A1", while BinIdLong still reads 42. Readers must check BinId's
        /// runtime type before casting it.
        /// </summary>
        public object BinId { get; set; }
        private string _binIdString;
        public string BinIdString
        {
            get { return _binIdString; }
            set
            {
                _binIdString = value;
                // Copies the string into BinId before notifying; no change notification is raised
                // for BinId itself.
                this.BinId = _binIdString;
                OnPropertyChanged("BinIdString");
            }
        }
        private long _binIdLong;
        public long BinIdLong
        {
            get { return _binIdLong; }
            set
            {
                _binIdLong = value;
                // Boxes the long into BinId, replacing any string that BinIdString stored there.
                this.BinId = _binIdLong;
                OnPropertyChanged("BinIdLong");
            }
        }
        public int RowId { get; set; }
        public decimal OldQty { get; set; }
        public string OldLocation { get; set; }
        public string BinLocation { get; set; }
        /// <summary>
        /// BitFromGRV, StrGRVDocNum and IntGRVLineNo have names close to IsFromGRV, GRVDocNum and
        /// GRVLineNo but separate storage. IntGRVLineNo is nullable, while GRVLineNo defaults to 0.
        /// </summary>
        public bool BitFromGRV { get; set; }
        public string StrGRVDocNum { get; set; }
        public int? IntGRVLineNo { get; set; }
        public int IntSOLineNum { get; set; }
        public List<InvDocDTBinEntity> BinData { get; set; }
        public string BarCode { get; set; }
        public string BarCode2 { get; set; }
        public decimal DAQtyRemain { get; set; }
        public decimal StockDAQtyRemain { get; set; }
        public bool IsFromGRV { get; set; }
        public string GRVDocNum { get; set; }
        public int GRVLineNo { get; set; }
        public string BinCodeGRV { get; set; }
        public long BinIdGRV { get; set; }
        public string LocationGRV { get; set; }
        public decimal BuyGRVQtyRemain { get; set; }
        public decimal StockGRVQtyRemain { get; set; }
        public decimal EaIncTaxFGRV { get; set; }
        public string TaxCodeGRV { get; set; }
        /// <summary>
        /// A nullable bool with three states: true, false, and null when it has never been set.
        /// </summary>
        public bool? IsCashPrice { get; set; }
        public bool IsAutoBuild { get; set; }
        public string ProjNumber { get; set; }
        public bool IsInvSerialType { get; set; }
        public string DimProCode { get; set; }
        public string UnitOfMeasure { get; set; }
        public bool IsDimensionExist { get; set; }
        public decimal OrigQty { get; set; }
        public Guid Dimensionguid { get; set; }
        /// <summary>
        /// Starts true, so a new line stays visible until IsVisible is set to false.
        /// </summary>
        private bool _isVisible = true;
        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                OnPropertyChanged("IsVisible");
            }
        }


    }
}
