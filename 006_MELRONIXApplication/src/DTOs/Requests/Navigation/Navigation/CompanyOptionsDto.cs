/*
 * Carries company-level switches as plain settable properties: credit requests, ESD with an
 * optional country, and three separate approval flags.
 */
namespace MELRONIX.Application.DTOs.Requests.Navigation.Navigation;

public class CompanyOptionsDto
{
    public bool CreditRequestActive { get; set; }
    public bool IsESDEnabled { get; set; }
    public string? ESDCountry { get; set; }
    public bool POApprovalsEnable { get; set; }
    public bool PRApprovalsEnable { get; set; }
    public bool IRApprovalsEnable { get; set; }
}
