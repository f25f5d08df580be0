/*
 * Carries one line of an order document: part, location, quantities, prices with and without tax,
 * a second set of F-suffixed amounts, discounts, stock and costing figures, and GRV and auto-build
 * values. It does no calculation of its own, so totals, tax, discounts and remaining quantities
 * are only as consistent as whoever fills them in. Properties up to BillingMethod store the value
 * and then call OnPropertyChanged with the property's name. Properties from DocumentNumber onward
 * are plain auto-properties whose assignments trigger no such call.
 */
using System;

namespace Palladium.Entities
{
   public class OrderDocDTEntity:BaseEntity
    {
        public OrderDocDTEntity()
        {

        }

        /// <summary>
        /// Each underscore-prefixed member is a private auto-property acting as storage for the
        /// public property just below it. The name string passed to OnPropertyChanged is a literal,
        /// so renaming a public property means updating that string by hand.
        /// </summary>
        string _ordDocID { get; set; }
        public string OrdDocID { get { return _ordDocID; } set { _ordDocID = value; OnPropertyChanged("OrdDocID"); } }

        int _lineNo { get; set; }
        /// <summary>
        /// LineNo is a plain int defaulting to 0. Nothing here checks that it is unique or ordered
        /// within the document identified by OrdDocID.
        /// </summary>
        public int LineNo { get { return _lineNo; } set { _lineNo = value; OnPropertyChanged("LineNo"); } }

        string _partNumber { get; set; }
        public string PartNumber { get { return _partNumber; } set { _partNumber = value; OnPropertyChanged("PartNumber"); } }

        string _location { get; set; }
        public string Location { get { return _location; } set { _location = value; OnPropertyChanged("Location"); } }

        string _partDesc { get; set; }
        public string PartDesc { get { return _partDesc; } set { _partDesc = value; OnPropertyChanged("PartDesc"); } }

        decimal _qty { get; set; }
        /// <summary>
        /// Qty and QtyRemaining are stored independently. Changing Qty does not adjust
        /// QtyRemaining, and neither value is range-checked, so negative or over-issued quantities
        /// are accepted.
        /// </summary>
        public decimal Qty { get { return _qty; } set { _qty = value; OnPropertyChanged("Qty"); } }

        decimal _qtyRemaining { get; set; }
        public decimal QtyRemaining { get { return _qtyRemaining; } set { _qtyRemaining = value; OnPropertyChanged("QtyRemaining"); } }

        string _unit { get; set; }
        public string Unit { get { return _unit; } set { _unit = value; OnPropertyChanged("Unit"); } }

        byte _type { get; set; }
        /// <summary>
        /// Type is a byte, so it can only hold 0 to 255. Assigning the int Type of
        /// OptLineFieldEntity to it needs an explicit cast, which wraps silently in an unchecked
        /// context.
        /// </summary>
        public byte Type { get { return _type; } set { _type = value; OnPropertyChanged("Type"); } }
        
        decimal _priceEaExc { get; set; }
        /// <summary>
        /// None of the price fields are linked. Setting PriceEaExc or Qty leaves LineTotExc,
        /// LineTaxAmt, PriceEaInc and LineTotInc untouched, so a caller that changes one must
        /// recompute and set the others itself.
        /// </summary>
        public decimal PriceEaExc { get { return _priceEaExc; } set { _priceEaExc = value; OnPropertyChanged("PriceEaExc"); } }

        decimal _lineTotExc { get; set; }
        public decimal LineTotExc { get { return _lineTotExc; } set { _lineTotExc = value; OnPropertyChanged("LineTotExc"); } }

        decimal _lineTaxAmt { get; set; }
        public decimal LineTaxAmt { get { return _lineTaxAmt; } set { _lineTaxAmt = value; OnPropertyChanged("LineTaxAmt"); } }

        decimal _priceEaInc { get; set; }
        public decimal PriceEaInc { get { return _priceEaInc; } set { _priceEaInc = value; OnPropertyChanged("PriceEaInc"); } }

        decimal _lineTotInc { get; set; }
        public decimal LineTotInc { get { return _lineTotInc; } set { _lineTotInc = value; OnPropertyChanged("LineTotInc"); } }

        string _taxCode { get; set; }
        public string TaxCode { get { return _taxCode; } set { _taxCode = value; OnPropertyChanged("TaxCode"); } }

        byte[] _taxObj { get; set; }
        /// <summary>
        /// The setter stores the array reference it is given. Changing bytes inside that array
        /// later goes through no setter, so no OnPropertyChanged call is made for such changes.
        /// </summary>
        public byte[] TaxObj { get { return _taxObj; } set { _taxObj = value; OnPropertyChanged("TaxObj"); } }

        string _currency { get; set; }
        public string Currency { get { return _currency; } set { _currency = value; OnPropertyChanged("Currency"); } }

        bool _isForeign { get; set; }
        /// <summary>
        /// IsForeign is an independent flag. Setting it neither fills nor clears the F-suffixed
        /// amounts below, and those amounts keep their values whatever the flag says.
        /// </summary>
        public bool IsForeign { get { return _isForeign; } set { _isForeign = value; OnPropertyChanged("IsForeign"); } }

        decimal _priceEaExcF { get; set; }
        public decimal PriceEaExcF { get { return _priceEaExcF; } set { _priceEaExcF = value; OnPropertyChanged("PriceEaExcF"); } }

        decimal _lineTotExcF { get; set; }
        public decimal LineTotExcF { get { return _lineTotExcF; } set { _lineTotExcF = value; OnPropertyChanged("LineTotExcF"); } }

        decimal _lineTaxAmtF { get; set; }
        public decimal LineTaxAmtF { get { return _lineTaxAmtF; } set { _lineTaxAmtF = value; OnPropertyChanged("LineTaxAmtF"); } }

        decimal _eaIncTaxF { get; set; }
        public decimal EaIncTaxF { get { return _eaIncTaxF; } set { _eaIncTaxF = value; OnPropertyChanged("EaIncTaxF"); } }

        decimal _totIncTaxF { get; set; }
        public decimal TotIncTaxF { get { return _totIncTaxF; } set { _totIncTaxF = value; OnPropertyChanged("TotIncTaxF"); } }

        string _invField1 { get; set; }
        /// <summary>
        /// InvField1 to InvField6 and LineField1 to LineField12 are free-form strings with no
        /// validation. They stay null until assigned.
        /// </summary>
        public string InvField1 { get { return _invField1; } set { _invField1 = value; OnPropertyChanged("InvField1"); } }

        string _invField2 { get; set; }
        public string InvField2 { get { return _invField2; } set { _invField2 = value; OnPropertyChanged("InvField2"); } }

        string _invField3 { get; set; }
        public string InvField3 { get { return _invField3; } set { _invField3 = value; OnPropertyChanged("InvField3"); } }

        string _invField4 { get; set; }
        public string InvField4 { get { return _invField4; } set { _invField4 = value; OnPropertyChanged("InvField4"); } }

        string _invField5 { get; set; }
        public string InvField5 { get { return _invField5; } set { _invField5 = value; OnPropertyChanged("InvField5"); } }

        string _invField6 { get; set; }
        public string InvField6 { get { return _invField6; } set { _invField6 = value; OnPropertyChanged("InvField6"); } }

        string _lineField1 { get; set; }
        public string LineField1 { get { return _lineField1; } set { _lineField1 = value; OnPropertyChanged("LineField1"); } }

        string _lineField2 { get; set; }
        public string LineField2 { get { return _lineField2; } set { _lineField2 = value; OnPropertyChanged("LineField2"); } }

        string _lineField3 { get; set; }
        public string LineField3 { get { return _lineField3; } set { _lineField3 = value; OnPropertyChanged("LineField3"); } }

        string _lineField4 { get; set; }
        public string LineField4 { get { return _lineField4; } set { _lineField4 = value; OnPropertyChanged("LineField4"); } }

        string _lineField5 { get; set; }
        public string LineField5 { get { return _lineField5; } set { _lineField5 = value; OnPropertyChanged("LineField5"); } }

        string _lineField6 { get; set; }
        public string LineField6 { get { return _lineField6; } set { _lineField6 = value; OnPropertyChanged("LineField6"); } }

        string _lineField7 { get; set; }
        public string LineField7 { get { return _lineField7; } set { _lineField7 = value; OnPropertyChanged("LineField7"); } }

        string _lineField8 { get; set; }
        public string LineField8 { get { return _lineField8; } set { _lineField8 = value; OnPropertyChanged("LineField8"); } }

        string _lineField9 { get; set; }
        public string LineField9 { get { return _lineField9; } set { _lineField9 = value; OnPropertyChanged("LineField9"); } }

        string _lineField10 { get; set; }
        public string LineField10 { get { return _lineField10; } set { _lineField10 = value; OnPropertyChanged("LineField10"); } }

        string _lineField11 { get; set; }
        public string LineField11 { get { return _lineField11; } set { _lineField11 = value; OnPropertyChanged("LineField11"); } }

        string _lineField12 { get; set; }
        public string LineField12 { get { return _lineField12; } set { _lineField12 = value; OnPropertyChanged("LineField12"); } }

        decimal _lineDiscPerc { get; set; }
        /// <summary>
        /// LineDiscPerc, LineDiscAmt and LineDiscAmtF are stored separately with no range check. A
        /// percentage is not turned into an amount here, and DiscountTax is only a flag that
        /// nothing in this class acts on.
        /// </summary>
        public decimal LineDiscPerc { get { return _lineDiscPerc; } set { _lineDiscPerc = value; OnPropertyChanged("LineDiscPerc"); } }

        decimal _lineDiscAmt { get; set; }
        public decimal LineDiscAmt { get { return _lineDiscAmt; } set { _lineDiscAmt = value; OnPropertyChanged("LineDiscAmt"); } }

        decimal _lineDiscAmtF { get; set; }
        public decimal LineDiscAmtF { get { return _lineDiscAmtF; } set { _lineDiscAmtF = value; OnPropertyChanged("LineDiscAmtF"); } }

        bool _discountTax { get; set; }
        public bool DiscountTax { get { return _discountTax; } set { _discountTax = value; OnPropertyChanged("DiscountTax"); } }

        decimal _stockQty { get; set; }
        /// <summary>
        /// StockQty, StockUnit and StockQtyRemain sit alongside Qty and Unit with no conversion
        /// between the two pairs. Keeping them in step is left to the code that sets them.
        /// </summary>
        public decimal StockQty { get { return _stockQty; } set { _stockQty = value; OnPropertyChanged("StockQty"); } }

        string _stockUnit { get; set; }
        public string StockUnit { get { return _stockUnit; } set { _stockUnit = value; OnPropertyChanged("StockUnit"); } }

        decimal _stockQtyRemain { get; set; }
        public decimal StockQtyRemain { get { return _stockQtyRemain; } set { _stockQtyRemain = value; OnPropertyChanged("StockQtyRemain"); } }

        string _salesName { get; set; }
        public string SalesName { get { return _salesName; } set { _salesName = value; OnPropertyChanged("SalesName"); } }

        string _partExtendedDesc { get; set; }
        public string PartExtendedDesc { get { return _partExtendedDesc; } set { _partExtendedDesc = value; OnPropertyChanged("PartExtendedDesc"); } }

        decimal _buyoutCost { get; set; }
        public decimal BuyoutCost { get { return _buyoutCost; } set { _buyoutCost = value; OnPropertyChanged("BuyoutCost"); } }

        decimal _itemWeight { get; set; }
        public decimal ItemWeight { get { return _itemWeight; } set { _itemWeight = value; OnPropertyChanged("ItemWeight"); } }

        decimal _volumetricWeight { get; set; }
        public decimal VolumetricWeight { get { return _volumetricWeight; } set { _volumetricWeight = value; OnPropertyChanged("VolumetricWeight"); } }

        bool _containerItem { get; set; }
        /// <summary>
        /// ContainerItem is a separate bool from the nullable ContainerItemGUID further down.
        /// Neither one sets or clears the other.
        /// </summary>
        public bool ContainerItem { get { return _containerItem; } set { _containerItem = value; OnPropertyChanged("ContainerItem"); } }

        bool _delCost { get; set; }
        public bool DelCost { get { return _delCost; } set { _delCost = value; OnPropertyChanged("DelCost"); } }

        decimal _cost { get; set; }
        public decimal Cost { get { return _cost; } set { _cost = value; OnPropertyChanged("Cost"); } }

        int _billingMethod { get; set; }
        /// <summary>
        /// BillingMethod is the last property that calls OnPropertyChanged. Moving a member below
        /// this point into the plain auto-property block, or the reverse, changes whether its
        /// assignments make that call.
        /// </summary>
        public int BillingMethod { get { return _billingMethod; } set { _billingMethod = value; OnPropertyChanged("BillingMethod"); } }

        public string DocumentNumber { get; set; }        
        /// <summary>
        /// JournalDate and Required are non-nullable DateTime values, so an unset date reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime JournalDate { get; set; }
        public DateTime Required { get; set; }
        public string Reference { get; set; }
        public decimal Outstanding { get; set; }
        public string SellUnit { get; set; }
        public string SellStockUnit { get; set; }
        public decimal SellFromStock { get; set; }
        public string ProjNumber { get; set; }
        public bool IsInvSerialType { get; set; }
        public decimal GPCalc { get; set; }
        public string DimProCode { get; set; }
        public string UnitOfMeasure { get; set; }
        public bool IsDimensionExist { get; set; }
        /// <summary>
        /// TransactionFieldGUID defaults to Guid.Empty when unset, whereas ContainerItemGUID is
        /// nullable and defaults to null. Code testing for absence must use the matching check for
        /// each.
        /// </summary>
        public Guid TransactionFieldGUID { get; set; }
        /// <summary>
        /// ImgData stores whatever array reference is assigned, and it is null until set.
        /// </summary>
        public byte[] ImgData { get; set; }
        public Guid? ContainerItemGUID { get; set; }
        public decimal Price { get; set; }
        public decimal LastPPUnit { get; set; }
        public decimal StandardCost { get; set; }
        public decimal OnHand { get; set; }
        /// <summary>
        /// Value, SumOnHand and SumValue are plain stored decimals. Nothing here derives SumValue
        /// from OnHand or Value.
        /// </summary>
        public decimal Value { get; set; }
        public decimal SumOnHand { get; set; }
        public decimal SumValue { get; set; }
        public bool IsVoucherEnabled { get; set; }
        public string VoucherCode { get; set; }
        public decimal MarkUp { get; set; }
        public decimal TotalCost { get; set; }
        public string VendorName { get; set; }

        public bool IsAutoBuild { get; set; }
        public bool IsAutoBuildSameLoc { get; set; }
        public decimal AutoBuildLRC { get; set; }
        public decimal AutoBuildSC { get; set; }
        public decimal AutoBuildMALocDef { get; set; }
        public decimal AutoBuildMALocation { get; set; }
        public decimal AutoBuildMAMain { get; set; }
        /// <summary>
        /// CashPrice and IsCashPrice are nullable, so null can mean "not set" as distinct from 0 or
        /// false. Reading them needs a null check or GetValueOrDefault.
        /// </summary>
        public decimal? CashPrice { get; set; }
        /// <summary>
        /// LocationGRV, LineNoGRV, BinCodeGRV and BinIdGRV are stored next to Location and LineNo
        /// and are not kept in sync with them. BinIdGRV is a long and defaults to 0.
        /// </summary>
        public string LocationGRV { get; set; }
        public int LineNoGRV { get; set; }
        public string BinCodeGRV { get; set; }
        public long BinIdGRV { get; set; }
        /// <summary>
        /// The GRV, buy and PG quantity properties are all independent decimals. None is computed
        /// from Qty, StockQty or the others.
        /// </summary>
        public decimal BuyGRVQtyRemain { get; set; }
        public decimal StockGRVQtyRemain { get; set; }
        public decimal BuyQtyRemain { get; set; }
        public decimal StockQtyRemainPG { get; set; }
        public decimal BuyQty { get; set; }
        public decimal StockQtyPG { get; set; }
        /// <summary>
        /// strOrigDocID and OrigDocID are two unrelated string properties. Setting one leaves the
        /// other unchanged.
        /// </summary>
        public string strOrigDocID { get; set; }
        public string OrigDocID { get; set; }
        public bool? IsCashPrice { get; set; }
        public bool IsMethod { get; set; }
        /// <summary>
        /// BuyUnit and BuyToStock are stored as given, and no buy-to-stock conversion of BuyQty is
        /// performed here.
        /// </summary>
        public string BuyUnit { get; set; }
        public decimal BuyToStock { get; set; }
    }
}
