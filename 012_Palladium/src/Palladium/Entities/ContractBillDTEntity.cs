/*
 * Carries one line of a contract bill with its customer, item, pricing, tax, discount, schedule
 * and weight data. Almost all members are plain auto-properties; only ItemWeight, VolumetricWeight
 * and BuyoutCost keep a private backing store and pass their own name to the inherited
 * OnPropertyChanged when set. No member is computed from another, so LineTot, LineTaxAmt and
 * LineTotInc are stored as given rather than derived from Qty, Price or the discount fields.
 */
using System;

namespace Palladium.Entities
{
    public class ContractBillDTEntity : BaseEntity
    {
        public string CustomerNumber { get; set; }
        public string CustomerName { get; set; }
        public string CustDesc { get; set; }
        public string Reference { get; set; }
        /// <summary>
        /// PriceExclPeriod1 and PriceExclPeriod2 are independent of Price and of Period1 and
        /// Period2 at the end of the class; setting one never updates the others.
        /// </summary>
        public decimal PriceExclPeriod1 { get; set; }
        public decimal PriceExclPeriod2 { get; set; }
        public string ItemDetails { get; set; }
        public string ContractType { get; set; }
        public string ContractNumber { get; set; }
        public string ItemCode { get; set; }
        public string ItemDescription { get; set; }
        public string ContDocID { get; set; }
        public int LineNo { get; set; }
        public string PartNumber { get; set; }
        public string Location { get; set; }
        public string PartDesc { get; set; }
        public decimal Qty { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// Type is a byte and holds 0 to 255; assigning an int to it needs an explicit cast.
        /// </summary>
        public byte Type { get; set; }
        public decimal Price { get; set; }
        public decimal LineTot { get; set; }
        public decimal LineTaxAmt { get; set; }
        public string SalesName { get; set; }
        public string TaxCode { get; set; }
        public string Currency { get; set; }
        public bool IsForeign { get; set; }
        public decimal LineDiscPerc { get; set; }
        public decimal LineDiscAmt { get; set; }
        public decimal LineDiscAmtF { get; set; }
        public bool DiscountTax { get; set; }
        public string ContBillType { get; set; }
        public bool AllowAnnualIncrease { get; set; }
        /// <summary>
        /// The nullable members separate "not set" from a value. A null ContractPriceIncrease
        /// differs from 0, and readers must check HasValue before using Value.
        /// </summary>
        public int? ContractPriceIncrease { get; set; }
        public DateTime? IncreaseStartDate { get; set; }
        public DateTime? SetUpDate { get; set; }
        public DateTime? ActivationDate { get; set; }
        public DateTime? TerminationDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public DateTime? BillingSchduleStart { get; set; }
        public string BillingFrequncy { get; set; }
        public DateTime? LastBillDate { get; set; }
        public DateTime? NextBillDate { get; set; }
        public decimal StockQty { get; set; }
        public string StockUnit { get; set; }
        public DateTime? NextInvoiceDate { get; set; }
        public decimal EaIncTaxf { get; set; }
        public decimal TotIncTaxf { get; set; }
        public decimal PriceEaInc { get; set; }
        public decimal LineTotInc { get; set; }
        /// <summary>
        /// TaxObj is kept as raw bytes; nothing in this class reads or interprets them.
        /// </summary>
        public byte[] TaxObj { get; set; }
        public decimal LineTotExcF { get; set; }
        public decimal LineTaxAmtF { get; set; }
        public decimal PriceEaExcF { get; set; }
        public string DimProCode { get; set; }
        /// <summary>
        /// Field1 to Field12 are free strings with no length or content rule here.
        /// </summary>
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string Field6 { get; set; }
        public string Field7 { get; set; }
        public string Field8 { get; set; }
        public string Field9 { get; set; }
        public string Field10 { get; set; }
        public string Field11 { get; set; }
        public string Field12 { get; set; }
        public bool IsInvSerialType { get; set; }
        public bool IsTaxIncluded { get; set; }
        public string UnitOfMeasure { get; set; }
        private decimal _itemWeight { get; set; }
        public decimal ItemWeight
        {
            get
            {
                return _itemWeight;
            }
            set
            {
                _itemWeight = value;
                // The setter notifies on every assignment, including an unchanged value, and the
                // literal must stay equal to the property name; VolumetricWeight and BuyoutCost
                // follow the same rule.
                OnPropertyChanged("ItemWeight");
            }
        }
        private decimal _volumetricWeight { get; set; }
        public decimal VolumetricWeight
        {
            get
            {
                return _volumetricWeight;
            }
            set
            {
                _volumetricWeight = value;
                OnPropertyChanged("VolumetricWeight");
            }
        }
        private decimal _buyoutCost { get; set; }
        public decimal BuyoutCost
        {
            get
            {
                return _buyoutCost;
            }
            set
            {
                _buyoutCost = value;
                OnPropertyChanged("BuyoutCost");
            }
        }
        /// <summary>
        /// GPCalc is stored as assigned; this class does not calculate it from BuyoutCost, Price or
        /// any cost field.
        /// </summary>
        public decimal GPCalc { get; set; }
        public bool IsShowExtendedDesc { get; set; }
        public bool IsDimensionExist { get; set; }
        public bool IsAutoBuild { get; set; }
        public bool IsAutoBuildSameLoc { get; set; }
        public decimal AutoBuildLRC { get; set; }
        public decimal AutoBuildSC { get; set; }
        public decimal AutoBuildMALocDef { get; set; }
        public decimal AutoBuildMALocation { get; set; }
        public decimal AutoBuildMAMain { get; set; }
        public bool IsDelCost { get; set; }
        /// <summary>
        /// BillingMethod is an int with no range check, and the class gives no meaning to its
        /// values.
        /// </summary>
        public int BillingMethod { get; set; }
        public string ProjNumber { get; set; }
        /// <summary>
        /// Period1 and Period2 here are plain decimals that do not notify, unlike the properties of
        /// the same name in BudgetTargetDisplayEntity.
        /// </summary>
        public decimal Period1 { get; set; }
        public decimal Period2 { get; set; }

    }
}
