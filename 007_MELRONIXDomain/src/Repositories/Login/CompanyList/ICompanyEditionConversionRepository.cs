/*
 * Five conversion steps, each taking the same CompanyEditionConversionRequest. Only
 * PreparePremiumCrossAsync reports progress, sending plain text messages through a callback.
 */
using MELRONIX.Domain.Persistence.Login.CompanyList;

namespace MELRONIX.Domain.Repositories.Login.CompanyList;

/// <summary>Premium-cross transaction data work which belongs with SQL.</summary>
public interface ICompanyEditionConversionRepository
{
    Task PreparePremiumCrossAsync(CompanyEditionConversionRequest request, Action<string> reportProgress, CancellationToken cancellationToken = default);
    Task CompletePremiumCrossRelationshipsAsync(CompanyEditionConversionRequest request, CancellationToken cancellationToken = default);
    Task ApplyPremiumCrossDataAsync(CompanyEditionConversionRequest request, CancellationToken cancellationToken = default);
    Task NormalizeTradingPartyIdentifiersAsync(CompanyEditionConversionRequest request, CancellationToken cancellationToken = default);
    Task UpdateRelatedGlColumnsAsync(CompanyEditionConversionRequest request, CancellationToken cancellationToken = default);
}
