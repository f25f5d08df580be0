/*
 * Holds one fixed asset record as settable properties: identity and classification, purchase and
 * finance terms, valuation figures, disposal details, twelve free text fields with twelve label
 * properties, and five numbered opening accumulated depreciation amounts alongside five
 * depreciation codes. Most values are nullable, so an unset amount, date or flag reads null rather
 * than zero or false. Only the FieldNLabel setters pass a property name to the inherited
 * OnPropertyChanged. The rest are plain storage. One read-only member is derived from a stored
 * flag, and two display strings start empty instead of null.
 */
using System;

namespace Palladium.Entities
{
  /// <summary>
  /// Derives from BaseEntity, which supplies the OnPropertyChanged called by the label setters
  /// below.
  /// </summary>
  public class AssetEntity : BaseEntity
  {
    public String AssetCode { get; set; }
    public String AssetDesc { get; set; }
    public String AssetTypeCode { get; set; }
    public Guid? CenterID { get; set; }
    public String ProjNumber { get; set; }
    public Decimal? Quantity { get; set; }
    public DateTime? DepreciateFrom { get; set; }
    public String SerialNumber { get; set; }
    public String TagNumber { get; set; }

    /// <summary>
    /// Nothing in this class requires DisposalDate, DisposalCode and DisposalAmount to be set
    /// together or keeps them consistent with each other.
    /// </summary>
    public DateTime? DisposalDate { get; set; }
    public String DisposalCode { get; set; }
    public Decimal? DisposalAmount { get; set; }
    public String VendNumber { get; set; }
    public DateTime? PurchaseDate { get; set; }
    public String FinanceMethod { get; set; }
    public Decimal? IntRate { get; set; }
    public Int32? Period { get; set; }
    public String AccNumber { get; set; }
    public String CapexOrder { get; set; }
    public Decimal? PurchasePrice { get; set; }
    public Decimal? ResidualValue { get; set; }
    public Decimal? InsuredValue { get; set; }
    public Decimal? SalvageValue { get; set; }
    public Decimal? ReplacementValue { get; set; }

    public Decimal? DepreciableValue { get; set; }
    public Decimal? RevaluationValue { get; set; }
    public DateTime? LastDeprecationDate { get; set; }
    public Decimal? RemainingValue { get; set; }
    public String Field1 { get; set; }
    public String Field2 { get; set; }
    public String Field3 { get; set; }
    public String Field4 { get; set; }
    public String Field5 { get; set; }
    public String Field6 { get; set; }
    public String Field7 { get; set; }
    public String Field8 { get; set; }
    public String Field9 { get; set; }
    public String Field10 { get; set; }
    public String Field11 { get; set; }
    public String Field12 { get; set; }
    public String Notes { get; set; }
    public Boolean? Inactive { get; set; }
    public Boolean? IsSubAsset { get; set; }
    public Boolean? IsRevaluationValueActive { get; set; }
    public Int64? JourID { get; set; }
    public Decimal? ProfitOrLossOnSale { get; set; }
    /// <summary>
    /// Five numbered slots that sit beside DepreciationCode1 to DepreciationCode5 by name only; no
    /// code here ties slot N to code N.
    /// </summary>
    public Decimal? OpeningAccumulatedDepreciation1 { get; set; }
    public Decimal? OpeningAccumulatedDepreciation2 { get; set; }
    public Decimal? OpeningAccumulatedDepreciation3 { get; set; }
    public Decimal? OpeningAccumulatedDepreciation4 { get; set; }
    public Decimal? OpeningAccumulatedDepreciation5 { get; set; }

    public String BarCode { get; set; }
    public String VendorInvoiceNumber { get; set; }
    public String DepreciationCode1 { get; set; }
    public String DepreciationCode2 { get; set; }
    public String DepreciationCode3 { get; set; }
    public String DepreciationCode4 { get; set; }
    public String DepreciationCode5 { get; set; }

    /// <summary>
    /// Read-only and computed on every read: true only when Inactive holds true, so both null and
    /// false read as false. For example, Inactive = null gives InActive = false.
    /// </summary>
    public Boolean InActive
    {
      get { return Inactive == true; }
    }
    public Int32? LineNo { get; set; }

    /// <summary>
    /// Unlike the other amounts this is not nullable, so a new instance reads 0 until set.
    /// </summary>
    public Decimal AssetRepairCost { get; set; }

    /// <summary>
    /// Private auto-property used as the backing store for Field1Label; the same shape repeats for
    /// labels 2 through 12.
    /// </summary>
    string _field1Label { get; set; }
    /// <summary>
    /// Stores the value, then passes the literal property name to OnPropertyChanged. That string
    /// must match the property name exactly, so renaming the property means renaming the string
    /// too.
    /// </summary>
    public string Field1Label { get { return _field1Label; } set { _field1Label = value; OnPropertyChanged("Field1Label"); } }

    string _field2Label { get; set; }
    public string Field2Label { get { return _field2Label; } set { _field2Label = value; OnPropertyChanged("Field2Label"); } }

    string _field3Label { get; set; }
    public string Field3Label { get { return _field3Label; } set { _field3Label = value; OnPropertyChanged("Field3Label"); } }

    string _field4Label { get; set; }
    public string Field4Label { get { return _field4Label; } set { _field4Label = value; OnPropertyChanged("Field4Label"); } }

    string _field5Label { get; set; }
    public string Field5Label { get { return _field5Label; } set { _field5Label = value; OnPropertyChanged("Field5Label"); } }

    string _field6Label { get; set; }
    public string Field6Label { get { return _field6Label; } set { _field6Label = value; OnPropertyChanged("Field6Label"); } }

    string _field7Label { get; set; }
    public string Field7Label { get { return _field7Label; } set { _field7Label = value; OnPropertyChanged("Field7Label"); } }

    string _field8Label { get; set; }
    public string Field8Label { get { return _field8Label; } set { _field8Label = value; OnPropertyChanged("Field8Label"); } }

    string _field9Label { get; set; }
    public string Field9Label { get { return _field9Label; } set { _field9Label = value; OnPropertyChanged("Field9Label"); } }

    string _field10Label { get; set; }
    public string Field10Label { get { return _field10Label; } set { _field10Label = value; OnPropertyChanged("Field10Label"); } }

    string _field11Label { get; set; }
    public string Field11Label { get { return _field11Label; } set { _field11Label = value; OnPropertyChanged("Field11Label"); } }

    string _field12Label { get; set; }
    public string Field12Label { get { return _field12Label; } set { _field12Label = value; OnPropertyChanged("Field12Label"); } }

    /// <summary>
    /// Starts as string.Empty, so a new instance reads an empty string, not null. The setter still
    /// accepts null and raises no change notice.
    /// </summary>
    string centerName = string.Empty;
    public string CenterName
    {
      get { return centerName; }
      set { centerName = value; }
    }
    string assetType = string.Empty;
    public string AssetType
    {
      get { return assetType; }
      set { assetType = value; }
    }
  }
}
