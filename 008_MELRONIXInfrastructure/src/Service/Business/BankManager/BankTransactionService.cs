/*
 * Calculates withholding-tax amounts and overpayment deposits for bank transactions, decides
 * whether withholding tax may be edited, and wraps repository reads and batch saves with argument
 * checks. The calculation and edit-check methods use only their argument. Money results go through
 * RoundMoney, which rounds to two decimals with midpoint values moved away from zero.
 * Repository-backed methods check the document key first. They then map the result with ToDto,
 * rebuild each allocation with null strings replaced by empty ones, or convert the save request
 * with ToPersist. The repository, fixed at construction, is the only state the class holds.
 */
using MELRONIX.Application.DTOs.Requests.Business.BankManager;
using MELRONIX.Application.DTOs.Responses.Business.BankManager;
using MELRONIX.Application.IServices.Business.BankManager;
using MELRONIX.Domain.Models.Business.BankManager;
using MELRONIX.Domain.Repositories.Business.BankManager;
using MELRONIX.Infrastructure.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace MELRONIX.Infrastructure.Service.Business.BankManager;

/// <summary>
/// Bank transaction service implementation.
/// </summary>
public sealed class BankTransactionService : IBankTransactionService
{
    /// <summary>
    /// The only state held; it is fixed at construction.
    /// </summary>
    private readonly IBankTransactionRepository _repository;

    /// <summary>
    /// Initializes a new bank transaction service.
    /// </summary>
    /// <param name="repository">Bank transaction repository.</param>
    public BankTransactionService(IBankTransactionRepository repository)
    {
        // Fails at construction rather than on the first repository call.
        _repository = repository ?? throw new ArgumentNullException(nameof(repository));
    }

    /// <inheritdoc/>
    public WithholdingTaxResult CalculateWithholdingTax(WithholdingTaxRequest request)
    {
        if (request == null)
            throw new ArgumentNullException(nameof(request));
        // The range 0 to 100 is inclusive, so 0 gives zero tax and 100 taxes the whole amount.
        if (request.Percentage < 0 || request.Percentage > 100)
            throw new ArgumentOutOfRangeException(nameof(request.Percentage));
        // The exchange rate is checked even for local-only requests, because the foreign branches
        // divide by it.
        if (request.ExchangeRate <= 0)
            throw new ArgumentOutOfRangeException(nameof(request.ExchangeRate));

        // Both amounts are assigned in either branch below and rounded only after that.
        decimal localAmount;
        decimal foreignAmount;

        // In the manual path, the entered amount is the tax itself and Percentage is not applied.
        if (request.IsManualAmount)
        {
            // The sign is dropped, so a manual amount of -150 gives a tax of 150.
            localAmount = Math.Abs(request.ManualAmount);
            // A non-zero manual foreign amount wins; otherwise the local amount is converted. For
            // example, local 150 at rate 1.5 gives 100. Local-only requests copy the local amount.
            foreignAmount = request.IsForeign
                ? Math.Abs(request.ManualForeignAmount != 0
                    ? request.ManualForeignAmount
                    : localAmount / request.ExchangeRate)
                : localAmount;
        }
        else
        {
            // For example, a taxable amount of -1000 at 15 percent gives 150, since the sign is
            // removed before the rate is applied.
            localAmount = Math.Abs(request.TaxableAmount) * request.Percentage / 100m;
            // The foreign base is ForeignTaxableAmount when it is non-zero, otherwise
            // TaxableAmount divided by the rate. For example, 1000 at rate 2 gives a base of 500,
            // and 15 percent of that is 75.
            foreignAmount = request.IsForeign
                ? Math.Abs(request.ForeignTaxableAmount != 0
                    ? request.ForeignTaxableAmount
                    : request.TaxableAmount / request.ExchangeRate)
                  * request.Percentage / 100m
                : localAmount;
        }

        // Rounding comes after the percentage is applied, so 33.335 becomes 33.34.
        localAmount = RoundMoney(localAmount);
        foreignAmount = RoundMoney(foreignAmount);
        // The bases keep the sign of the input, while the tax amounts above are never negative.
        var localBase = request.TaxableAmount;
        // This uses the same foreign-base choice as the computed path, but without Math.Abs.
        var foreignBase = request.IsForeign
            ? (request.ForeignTaxableAmount != 0
                ? request.ForeignTaxableAmount
                : request.TaxableAmount / request.ExchangeRate)
            : request.TaxableAmount;

        // Net equals base minus tax. For example, 1000 minus 150 gives 850 local, and 500 minus 75
        // gives 425 foreign.
        return new WithholdingTaxResult
        {
            LocalAmount = localAmount,
            ForeignAmount = foreignAmount,
            NetLocalAmount = RoundMoney(localBase - localAmount),
            NetForeignAmount = RoundMoney(foreignBase - foreignAmount),
        };
    }

    /// <inheritdoc/>
    public decimal? CalculateOverpaymentDeposit(BankDepositRequest request)
    {
        if (request == null)
            throw new ArgumentNullException(nameof(request));

        // Applies when there is no receipt, or when the total is below the receipt. The result is
        // null if there is no withholding tax; otherwise it is receipt minus allocated, without
        // the tax subtracted.
        if (request.ReceiptAmount == 0 || request.TotalAmount < request.ReceiptAmount)
        {
            return request.WithholdingTaxAmount == 0
                ? null
                : RoundMoney(request.ReceiptAmount - request.AllocatedAmount);
        }

        // This branch is checked before the vendor branch, so it wins if both flags are set. For
        // example, 1000 - (800 + 50) = 150.
        if (request.IsCustomerPayment)
            return RoundMoney(request.ReceiptAmount
                - (request.AllocatedAmount + request.WithholdingTaxAmount));

        if (request.IsVendorReceipt)
        {
            // The guard uses the signed receipt but the result uses its absolute value. For
            // example, receipt 500 with allocation -200 and no tax gives 700, while receipt -500
            // with allocation -200 gives 0.
            if (request.AllocatedAmount < 0)
            {
                return request.ReceiptAmount - request.AllocatedAmount > 0
                    ? RoundMoney(Math.Abs(request.ReceiptAmount)
                        - (request.AllocatedAmount + request.WithholdingTaxAmount))
                    : 0m;
            }

            // The guard leaves out withholding tax. For example, receipt -1000, allocation 600 and
            // tax 50 give 350, but allocation 990 with tax 50 gives -40.
            return Math.Abs(request.ReceiptAmount) - request.AllocatedAmount > 0
                ? RoundMoney(Math.Abs(request.ReceiptAmount)
                    - (request.AllocatedAmount + request.WithholdingTaxAmount))
                : 0m;
        }

        // Used when neither the customer-payment flag nor the vendor-receipt flag is set; it
        // applies the same formula as customer payments.
        return RoundMoney(request.ReceiptAmount
            - (request.AllocatedAmount + request.WithholdingTaxAmount));
    }

    /// <inheritdoc/>
    public bool CanEditWithholdingTax(BankWithholdingTaxEditContext context)
    {
        if (context == null)
            throw new ArgumentNullException(nameof(context));

        // && binds tighter than ||, so this reads as (Vendor and "Payment") or (Customer and
        // "Receipt"), compared case-sensitively.
        var isSupportedDocument =
            context.AccountType == BankWithholdingTaxAccountType.Vendor
            && string.Equals(context.DocumentType, "Payment", StringComparison.Ordinal)
            || context.AccountType == BankWithholdingTaxAccountType.Customer
            && string.Equals(context.DocumentType, "Receipt", StringComparison.Ordinal);

        // All six conditions must hold, so an existing batch or a posted row always blocks
        // editing.
        return context.HasAccount
            && context.IsFeatureEnabled
            && context.IsWithholdingTaxEnabledForRow
            && isSupportedDocument
            && !context.IsExistingBatch
            && !context.IsPosted;
    }

    /// <inheritdoc/>
    public async Task<BankWithholdingTaxDetails> GetWithholdingTaxAsync(
        string documentId,
        long lineNumber,
        CancellationToken cancellationToken = default)
    {
        // The key is checked before the repository is queried.
        ValidateKey(documentId, lineNumber);
        // The repository result is mapped to the DTO type with the shared ToDto mapping.
        return (await _repository.GetWithholdingTaxAsync(
            documentId,
            lineNumber,
            cancellationToken).ConfigureAwait(false)).ToDto<BankWithholdingTaxDetails>();
    }

    /// <inheritdoc/>
    public async Task<IReadOnlyList<BankBatchAllocation>> GetOpenBatchAllocationsAsync(
        string documentId,
        CancellationToken cancellationToken = default)
    {
        // This is the same document-ID rule as ValidateKey, but with no line number to check.
        if (string.IsNullOrWhiteSpace(documentId))
            throw new ArgumentException("Document ID is required.", nameof(documentId));

        // Every allocation is rebuilt by NormalizeAllocation, and ToList runs that work before
        // returning. A null element throws here.
        return (await _repository.GetOpenBatchAllocationsAsync(
            documentId,
            cancellationToken).ConfigureAwait(false))
            .Select(NormalizeAllocation)
            .ToList();
    }

    /// <inheritdoc/>
    public Task SaveBatchAsync(
        BankManagerBatchSaveRequest request,
        CancellationToken cancellationToken = default)
    {
        // The header, line and withholding-tax parts are each required before anything is
        // persisted.
        if (request == null)
            throw new ArgumentNullException(nameof(request));
        if (request.Header == null)
            throw new ArgumentException("A batch header is required.", nameof(request));
        if (request.Line == null)
            throw new ArgumentException("A batch line is required.", nameof(request));
        if (request.WithholdingTax == null)
            throw new ArgumentException("Withholding-tax details are required.", nameof(request));

        // After the key check, the withholding-tax percentage is held to the same 0 to 100 range
        // that CalculateWithholdingTax enforces.
        ValidateKey(request.DocumentId, request.LineNumber);
        if (request.WithholdingTax.Percentage < 0
            || request.WithholdingTax.Percentage > 100)
            throw new ArgumentOutOfRangeException(nameof(request.WithholdingTax.Percentage));

        // The request is converted to the persistence type, and the repository's task is returned
        // without awaiting it.
        return _repository.SaveBatchAsync(
            request.ToPersist<MELRONIX.Domain.Persistence.Business.BankManager.BankManagerBatchSaveRequest>(),
            cancellationToken);
    }

    /// <summary>
    /// Line number 0 is accepted; only negative values fail.
    /// </summary>
    private static void ValidateKey(string documentId, long lineNumber)
    {
        if (string.IsNullOrWhiteSpace(documentId))
            throw new ArgumentException("Document ID is required.", nameof(documentId));
        if (lineNumber < 0)
            throw new ArgumentOutOfRangeException(nameof(lineNumber));
    }

    /// <summary>
    /// For example, 2.345 becomes 2.35 and -2.345 becomes -2.35.
    /// </summary>
    private static decimal RoundMoney(decimal value)
        => decimal.Round(value, 2, MidpointRounding.AwayFromZero);

    /// <summary>
    /// Returns a new instance rather than changing the input. Null strings become empty, and
    /// numeric and date fields are copied as they are.
    /// </summary>
    private static BankBatchAllocation NormalizeAllocation(BankBatchAllocation allocation)
    {
        if (allocation == null)
            throw new ArgumentNullException(nameof(allocation));

        return new BankBatchAllocation
        {
            AllocationId = allocation.AllocationId,
            BatchDetailLineId = allocation.BatchDetailLineId,
            ParentAccountName = allocation.ParentAccountName ?? string.Empty,
            AccountName = allocation.AccountName ?? string.Empty,
            Reference = allocation.Reference ?? string.Empty,
            DocumentNumber = allocation.DocumentNumber ?? string.Empty,
            Date = allocation.Date,
            OrderNumber = allocation.OrderNumber ?? string.Empty,
            OriginalAmountExcl = allocation.OriginalAmountExcl,
            OriginalAmountIncl = allocation.OriginalAmountIncl,
            DueAmountExcl = allocation.DueAmountExcl,
            DueAmountIncl = allocation.DueAmountIncl,
            WithholdingTax = allocation.WithholdingTax,
            DiscountAvailable = allocation.DiscountAvailable,
            DiscountTaken = allocation.DiscountTaken,
            ReceiptAmount = allocation.ReceiptAmount,
            ReceiptsAmount = allocation.ReceiptsAmount,
            CustomerTransactionId = allocation.CustomerTransactionId,
            PaymentAmountExcl = allocation.PaymentAmountExcl,
            VarianceHome = allocation.VarianceHome,
            ActualPrepayAmountHome = allocation.ActualPrepayAmountHome,
            ActualApAmountHome = allocation.ActualApAmountHome,
            DiscountAvailableHome = allocation.DiscountAvailableHome,
            DiscountTakenHome = allocation.DiscountTakenHome,
            Tax = allocation.Tax,
            CustomerTransactionType = allocation.CustomerTransactionType,
            DueAmountHomeIncl = allocation.DueAmountHomeIncl,
            OriginalAmountHomeIncl = allocation.OriginalAmountHomeIncl,
            OriginalAmount = allocation.OriginalAmount,
            JournalNumber = allocation.JournalNumber ?? string.Empty,
            VendorCustomerType = allocation.VendorCustomerType ?? string.Empty,
        };
    }
}
