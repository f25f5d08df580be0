/*
 * Reports an outcome type, the user account and an attempt count. User has no initializer, so it
 * is null until assigned.
 */
using MELRONIX.Domain.Models.Login.CompanyList;

namespace MELRONIX.Application.DTOs.Responses.Login.CompanyList
{
    public sealed class CompanyAuthenticationOutcome
    {
        public CompanyAuthenticationOutcomeType Type { get; set; }
        public CompanyUserAccount User { get; set; }
        public int Attempts { get; set; }
    }
}
