/*
 * Declares an asynchronous contract of three operations that all take the same
 * CompanySessionRequest: one returns a CompanySessionAssessment, one returns a
 * CompanySessionStartResult, and one also takes a read-only collection of user names and returns
 * no value.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Requests.Login.CompanyList;
using MELRONIX.Application.DTOs.Responses.Login.CompanyList;

namespace MELRONIX.Application.IServices.Login.CompanyList
{
    public interface ICompanySessionService
    {
        Task<CompanySessionAssessment> AssessAsync(CompanySessionRequest request, CancellationToken cancellationToken = default);
        Task<CompanySessionStartResult> StartAsync(CompanySessionRequest request, CancellationToken cancellationToken = default);
        Task TerminateAsync(CompanySessionRequest request, IReadOnlyCollection<string> userNames, CancellationToken cancellationToken = default);
    }
}
