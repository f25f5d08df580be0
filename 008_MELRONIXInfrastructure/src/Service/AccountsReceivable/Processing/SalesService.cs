/*
 * Checks sales documents against accounts-receivable rules loaded from the repository, and passes
 * reference-number lookups through to that repository. ApplyARRuleValidationsAsync loads the
 * validation options first. It then checks, in order, for a blank reference, a blank department
 * and a duplicate reference, and throws InvalidOperationException with a user-facing message on
 * the first check that fails. If the call returns normally, the request passed every enabled rule.
 * The duplicate check uses the same repository lookup that GetDocumentsUsingReferenceAsync
 * exposes, and it ignores the request's own document number among the matches.
 */
using MELRONIX.Application.DTOs.Requests.AccountsReceivable.Shared;
using MELRONIX.Application.IServices.AccountsReceivable.Processing;
using MELRONIX.Domain.Models.AccountsReceivable.Processing;
using MELRONIX.Domain.Repositories.AccountsReceivable.Processing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace MELRONIX.Infrastructure.Service.AccountsReceivable.Processing;

/// <summary>
/// Service for sales related operations
/// </summary>
public class SalesService : ISalesService
{
    /// <summary>
    /// Set once in the constructor and used by both methods.
    /// </summary>
    private readonly ISalesRepository _repository;

    /// <summary>
    /// Constructor
    /// </summary>
    public SalesService(ISalesRepository repository)
    {
        // A missing repository fails here, at construction, rather than on the first call.
        _repository = repository ?? throw new ArgumentNullException(nameof(repository));
    }
    /// <inheritdoc/>
    /// <summary>
    /// Method to get documents using same reference number
    /// </summary>
    public async Task<IEnumerable<string>> GetDocumentsUsingReferenceAsync(int transactionType,string referenceNumber,string customerName, CancellationToken cancellationToken = default)
    {
        // Only the customer name is required here; the reference number is passed on even when it
        // is null or blank.
        if (string.IsNullOrWhiteSpace(customerName))
            throw new ArgumentException("CustomerName is required.",nameof(customerName));

        // The integer is cast directly to ARSalesTypeEnum, so a value with no named member is
        // passed through unchanged.
        return await _repository.GetDocumentsUsingReferenceAsync((ARSalesTypeEnum)transactionType,referenceNumber,customerName,cancellationToken).ConfigureAwait(false);
    }
    /// <inheritdoc/>
    /// <summary>
    /// Method to validate AR rules
    /// </summary>
    public async Task ApplyARRuleValidationsAsync(ARRuleValidationRequest arRuleValidationRequest, CancellationToken cancellationToken = default)
    {
        // The options load comes after this null check, so a null request never reaches the
        // repository.
        if (arRuleValidationRequest == null)
            throw new ArgumentNullException(nameof(arRuleValidationRequest));

        //Get required AR settings
        var arValidationOption = await _repository.GetARValidationOptionsAsync(cancellationToken);
        // Every rule below reads these options, so a null result stops the whole validation rather
        // than skipping the rules.
        if (arValidationOption == null)
            throw new InvalidOperationException("Could not load business rules!");

        // For each of the three rules, only the option value 2 turns it on. IsNullOrEmpty counts a
        // reference of spaces as present.
        if (string.IsNullOrEmpty(arRuleValidationRequest.Reference) && arValidationOption.RefReq == 2)
            throw new InvalidOperationException("Your System Administrator has determined that Reference Numbers cannot be left Blank. Please Add the appropriate Reference Number and try again.");

        // Same pattern as the reference rule, applied to the department field.
        if (string.IsNullOrEmpty(arRuleValidationRequest.Department) && arValidationOption.RDepartmentReq == 2)
            throw new InvalidOperationException("Your System Administrator has determined that Department cannot be left Blank. Please Select the appropriate Department and try again.");

        // The duplicate check runs only when a reference is given and RefChk is 2. Unlike
        // GetDocumentsUsingReferenceAsync, this path does not require CustomerName before
        // querying.
        if (!string.IsNullOrEmpty(arRuleValidationRequest.Reference) && arValidationOption.RefChk == 2)
        {
            // Quotes and freehand quotes are exempt from the duplicate-reference check.
            if (arRuleValidationRequest.TransactionType != (int)ARSalesTypeEnum.Quote && arRuleValidationRequest.TransactionType != (int)ARSalesTypeEnum.FreehandQoutes)
            {
                // The request's transaction type is cast to the enum, and the request's customer
                // name is passed unchecked.
                var references = await _repository.GetDocumentsUsingReferenceAsync((ARSalesTypeEnum)arRuleValidationRequest.TransactionType,arRuleValidationRequest.Reference,arRuleValidationRequest.CustomerName,cancellationToken);
                // A null or empty result means the reference is unused, so validation passes.
                if (references != null && references.Any())
                {
                    // Collects every matching document except the one being validated, each
                    // followed by a space.
                    var documents = new StringBuilder();
                    foreach(var doc in references)
                    {
                        // Excludes the request's own document so that re-saving it does not count
                        // as a duplicate. For example, matches "A1" and "B2" with DocumentNumber
                        // "A1" leave "B2 ", which fails; a single match "A1" leaves nothing, which
                        // passes.
                        if (arRuleValidationRequest.DocumentNumber != doc)
                        {
                            documents.Append(doc);
                            documents.Append(" ");
                        }
                    }

                    // An empty builder means every match was the document itself. Otherwise the
                    // message lists the other documents, ending with a space before the period.
                    if (!string.IsNullOrEmpty(Convert.ToString(documents)))
                        throw new InvalidOperationException($"Your system administrator has determined that reference numbers cannot be used twice. This reference number also appears in: {documents}.");
                }
            }
        }
    }
}
