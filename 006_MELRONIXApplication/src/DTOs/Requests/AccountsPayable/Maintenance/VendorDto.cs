/*
 * Carries one vendor's maintenance data as a flat object with no behaviour. It holds contact and
 * address text, account codes with their descriptions and balances, workflow and vendor-type
 * flags, purchase totals, and extra members for custom search and for saving an additional
 * category. Every member is a public auto-property, so callers may set them in any order, and
 * nothing here validates, derives or links values.
 */
namespace MELRONIX.Application.DTOs.Requests.AccountsPayable.Maintenance;

/// <summary>
/// Unset string members stay null. Unset DateTime members hold DateTime.MinValue, and unset decimal
/// and bool members hold zero and false, so a default value cannot be told apart from one the
/// sender set.
/// </summary>
public class VendorDto
{
    public string VendorName { get; set; }
    public string Description { get; set; }
    public string Street1 { get; set; }
    public string Street2 { get; set; }
    public string City { get; set; }
    public string Province { get; set; }
    public string Postal { get; set; }
    public string Phone { get; set; }
    public string CellPhone { get; set; }
    public string Fax { get; set; }
    public string Email { get; set; }
    public string VAT { get; set; }
    public string CK { get; set; }
    public bool IsInactive { get; set; }
    public string Contact { get; set; }
    public string Field1 { get; set; }
    public string Field2 { get; set; }
    public string Field3 { get; set; }
    public string Field4 { get; set; }
    public string Field5 { get; set; }
    public string Field6 { get; set; }
    public string TaxCode { get; set; }
    public string Notes { get; set; }
    public string Country { get; set; }
    public string Term { get; set; }
    /// <summary>
    /// Nullable, unlike the other numeric members, so a vendor can carry no department at all
    /// instead of department zero.
    /// </summary>
    public int? Department { get; set; }
    public string BuyerName { get; set; }
    public string Currency { get; set; }
    public string Field7 { get; set; }
    public string Field8 { get; set; }
    public string Field9 { get; set; }
    public string Field10 { get; set; }
    public string Field11 { get; set; }
    public string Field12 { get; set; }
    public string Category { get; set; }
    public string CountryCode { get; set; }
    public string TenderType { get; set; }
    public decimal TradeDiscPerc { get; set; }
    public bool IsInvWorkflowNew { get; set; }
    public bool IsInvWorkflowGRV { get; set; }
    public bool IsInvWorkflowPO { get; set; }
    public string Website { get; set; }
    public string APAccount { get; set; }
    public string PrepayAccount { get; set; }
    public string APAcctDesc { get; set; }
    public string PrePayAcctDesc { get; set; }
    public decimal APAccountBalance { get; set; }
    public DateTime APJournalDate { get; set; }
    public decimal PrepayAccountBalance { get; set; }
    public DateTime PrepayJournalDate { get; set; }
    public string PL_HomeCurrencyCode { get; set; }
    /// <summary>
    /// CurrentUser and Department are the only members marked nullable.
    /// </summary>
    public string? CurrentUser { get; set; }
    public decimal YTDPurch { get; set; }
    public decimal OpenOrders { get; set; }
    public decimal OpenQuotes { get; set; }
    public int DelMethod { get; set; }
    public bool InventoryVendor { get; set; }
    public bool ExpenseVendor { get; set; }
    public string ExpAcct { get; set; }
    public DateTime LastUpdated { get; set; }
    public DateTime dteSince { get; set; }
    public Guid ID { get; set; }
    public string VendDesc { get; set; }
    public decimal BalDue { get; set; }
    /// <summary>
    /// Each member ending in F sits beside a same-named member without the suffix; the two are set
    /// independently and are never reconciled here.
    /// </summary>
    public decimal BalDueF { get; set; }
    public decimal YTDPurchF { get; set; }
    public decimal OpenOrdersF { get; set; }
    public string VendCategory { get; set; }
    public bool WithholdTax { get; set; }
    public string WithholdTaxCode { get; set; }
    public bool IsMatrixType { get; set; }
    public string InvAccount { get; set; }
    public string InvAccountDesc { get; set; }

	//For Custom Search
	public string ConditionalYTDPurch { get; set; }
	/// <summary>
	/// The conditional members are strings while the amounts they sit beside are decimals, so any
	/// comparison text is held as given and is not parsed here.
	/// </summary>
	public bool Home { get; set; }
	public string ConditionalOpenOrders { get; set; }
	public string ConditionalBalDue { get; set; }
	public bool IsVendorSelected { get; set; }
    public bool IsPreferred { get; set; }

    #region  for Saving Additional Vendor Category
    /// <summary>
    /// Kept separate from VendCategory and VendDesc; setting one pair does not change the other.
    /// </summary>
    public string VendorCategory { get; set; }

	public string VendorDesc { get; set; }
	#endregion

	public string DocPassword { get; set; }

    public string VendTPIN { get; set; }

    #region Properties

    public string DisplayValue { get; set; }
    #endregion
}
