/*
 * Steps of a premium-cross edition conversion, each driven by the same request object. These are
 * the preparation step, completing relationships, applying data, normalizing trading party
 * identifiers and updating related GL columns.
 */
using MELRONIX.Application.DTOs.Requests.Login.CompanyList;

namespace MELRONIX.Application.IServices.Login.CompanyList;

public interface ICompanyEditionConversionService
{
    /// <summary>
    /// Takes a callback that receives progress messages as strings; the other steps take no
    /// progress callback.
    /// </summary>
    Task PreparePremiumCrossAsync(
        CompanyEditionConversionRequest request,
        Action<string> reportProgress,
        CancellationToken cancellationToken = default);

    Task CompletePremiumCrossRelationshipsAsync(
        CompanyEditionConversionRequest request,
        CancellationToken cancellationToken = default);

    Task ApplyPremiumCrossDataAsync(
        CompanyEditionConversionRequest request,
        CancellationToken cancellationToken = default);

    Task NormalizeTradingPartyIdentifiersAsync(
        CompanyEditionConversionRequest request,
        CancellationToken cancellationToken = default);

    Task UpdateRelatedGlColumnsAsync(
        CompanyEditionConversionRequest request,
        CancellationToken cancellationToken = default);
}
