/*
 * Carries a company's address, contact fields, tax numbers, fiscal-year and period dates, logo
 * bytes and external account names in one flat object.
 */
namespace MELRONIX.Application.DTOs.Responses.ControlPanel.CompanySetup;

/// <summary>
/// The company details read from the company row.
/// </summary>
public sealed class CompanyDetailsResult
{
    /// <summary>
    /// Only Name defaults to an empty string; every other string and Logo stay null unless set.
    /// </summary>
    public string Name { get; set; } = string.Empty;
    public string Street1 { get; set; }
    public string Street2 { get; set; }
    public string City { get; set; }
    public string Province { get; set; }
    public string Postal { get; set; }
    public string Country { get; set; }
    public string Phone1 { get; set; }
    public string Phone2 { get; set; }
    public string Fax { get; set; }
    public string Email { get; set; }
    public string CK { get; set; }
    public string VAT { get; set; }
    /// <summary>
    /// Every date here is nullable, so an unset year or period boundary reads as null, not
    /// DateTime.MinValue.
    /// </summary>
    public DateTime? LYStarted { get; set; }
    public DateTime? LYEnded { get; set; }
    public DateTime? YearStarts { get; set; }
    public DateTime? YearEnds { get; set; }
    public DateTime? EarliestTran { get; set; }
    public DateTime? PeriodClose { get; set; }
    public string CountryCode { get; set; }
    public byte[] Logo { get; set; }
    public string CoSerial { get; set; }
    public string CloudUsername { get; set; }
    public string CloudPassword { get; set; }
    public string Facebook { get; set; }
    public string LinkedIn { get; set; }
    public string YodleeUser { get; set; }
}
