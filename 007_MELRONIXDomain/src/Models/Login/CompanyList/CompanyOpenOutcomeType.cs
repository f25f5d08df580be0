/*
 * Possible results of trying to open a company, from Continue (0) to Failed (5).
 */
namespace MELRONIX.Domain.Models.Login.CompanyList;

public enum CompanyOpenOutcomeType
{
    Continue,
    Cancelled,
    Retry,
    Blocked,
    ExitRequested,
    Failed
}
