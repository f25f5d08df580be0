/*
 * Holds one fixed-asset record as mostly plain auto-properties; only the five DepreciationCode
 * properties use setters that store into a private field and then call the inherited
 * OnPropertyChanged. Nullable members such as DisposalDate, DisposalAmount, RemainingValue and the
 * OpeningAccumulatedDepreciation slots can hold null as distinct from zero. PurchaseDate and value
 * fields such as PurchasePrice and DepreciableValue always hold a value. Nothing in the class
 * computes one amount from another; DepreciableValue, for instance, is not derived here from
 * PurchasePrice and ResidualValue, so callers keep them consistent.
 */
using System;
using Newtonsoft.Json;

namespace Palladium.Entities
{
    public class AssetsEntity : BaseEntity
    {

        public AssetsEntity()
        {
        }

        public string AssetCode { get; set; }
        public string AssetDescription { get; set; }
        public string AssetTypeCode { get; set; }
        public Guid? CenterID { get; set; }
        public string ProjNumber { get; set; }
        public decimal? Quantity { get; set; }
        /// <summary>
        /// DepreciateFrom is nullable while PurchaseDate is not, so an unset PurchaseDate reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime? DepreciateFrom { get; set; }

        public string SerialNumber { get; set; }
        public string TagNumber { get; set; }
        public DateTime? DisposalDate { get; set; }
        public string DisposalCode { get; set; }
        public decimal? DisposalAmount { get; set; }
        public string VendNumber { get; set; }
        public DateTime PurchaseDate { get; set; }
        public string FinanceMethod { get; set; }
        public decimal Rate { get; set; }
        public int Period { get; set; }
        public string AccountNumber { get; set; }
        public string CapexOrder { get; set; }
        public decimal PurchasePrice { get; set; }
        public decimal ResidualValue { get; set; }
        public decimal InsuredValue { get; set; }
        public decimal SalvageValue { get; set; }
        public decimal ReplacementValue { get; set; }
        public decimal DepreciableValue { get; set; }
        public DateTime? LastDeprecationDate { get; set; }
        public decimal? RemainingValue { get; set; }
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
        public string Notes { get; set; }

        public bool IsInactive { get; set; }
        public bool IsSubAsset { get; set; }
        public long? JourID { get; set; }

        /// <summary>
        /// RevaluationValue and its active flag are separate nullable members; setting one does not
        /// change the other.
        /// </summary>
        public decimal? RevaluationValue { get; set; }
        public bool? IsRevaluationValueActive { get; set; }

        public decimal? ProfitOrLossOnSale { get; set; }

        /// <summary>
        /// Five numbered slots, each nullable on its own; the numbering matches DepreciationCode1
        /// to DepreciationCode5, but no code here links a slot to a code.
        /// </summary>
        public decimal? OpeningAccumulatedDepreciation1 { get; set; }
        public decimal? OpeningAccumulatedDepreciation2 { get; set; }
        public decimal? OpeningAccumulatedDepreciation3 { get; set; }
        public decimal? OpeningAccumulatedDepreciation4 { get; set; }
        public decimal? OpeningAccumulatedDepreciation5 { get; set; }


        public string BarCode { get; set; }

        public string VendorInvoiceNumber { get; set; }
        /// <summary>
        /// The setter assigns and then notifies with no equality check; codes 2 to 5 repeat the
        /// same pattern.
        /// </summary>
        public string DepreciationCode1
        {
            get { return _depreciationCode1; }
            set { _depreciationCode1 = value; OnPropertyChanged("DepreciationCode1"); }
        }
        public string DepreciationCode2
        {
            get { return _depreciationCode2; }
            set { _depreciationCode2 = value; OnPropertyChanged("DepreciationCode2"); }
        }
        public string DepreciationCode3
        {
            get { return _depreciationCode3; }
            set { _depreciationCode3 = value; OnPropertyChanged("DepreciationCode3"); }
        }
        public string DepreciationCode4
        {
            get { return _depreciationCode4; }
            set { _depreciationCode4 = value; OnPropertyChanged("DepreciationCode4"); }
        }
        public string DepreciationCode5
        {
            get { return _depreciationCode5; }
            set { _depreciationCode5 = value; OnPropertyChanged("DepreciationCode5"); }
        }

        /// <summary>
        /// Backing fields for the DepreciationCode properties, declared after the properties that
        /// use them, which C# allows; writing them directly skips notification.
        /// </summary>
        string _depreciationCode1;
        string _depreciationCode2;
        string _depreciationCode3;
        string _depreciationCode4;
        string _depreciationCode5;
    }
}
