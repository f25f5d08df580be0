/*
 * Decides whether company history can be closed by comparing pairs of balances from one snapshot.
 * Only a ledger debit and credit mismatch blocks the close; the other five mismatches only add
 * warnings. The async method reads the snapshot from the repository, maps it to the service-side
 * type through ServiceBoundaryMap, and runs the same synchronous check.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Responses.ControlPanel.CompanyAdministration;
using MELRONIX.Application.IServices.ControlPanel.CompanyAdministration;
using MELRONIX.Domain.Repositories.ControlPanel.CompanyAdministration;
using MELRONIX.Infrastructure.Mapping;

namespace MELRONIX.Infrastructure.Service.ControlPanel.CompanyAdministration
{
    public sealed class HistoryClearService : IHistoryClearService
    {
        private readonly IHistoryClearRepository _repository;

        public HistoryClearService(IHistoryClearRepository repository)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
        }

        public HistoryCloseValidation ValidateHistoryClose(HistoryBalanceSnapshot snapshot)
        {
            if (snapshot == null)
            {
                throw new ArgumentNullException(nameof(snapshot));
            }

            var blockingErrors = new List<string>();
            var warnings = new List<string>();

            // Each pair is compared with plain inequality and no rounding tolerance, so a
            // difference of any size counts.
            if (snapshot.TotalDebits != snapshot.TotalCredits)
            {
                blockingErrors.Add("General ledger debits and credits do not balance.");
            }

            if (snapshot.AccountsReceivableBalance != snapshot.OpenReceivables)
            {
                warnings.Add("Accounts receivable control and open-item balances differ.");
            }

            if (snapshot.AccountsPayableBalance != snapshot.OpenPayables)
            {
                warnings.Add("Accounts payable control and open-item balances differ.");
            }

            if (snapshot.InventoryBalance != snapshot.InventoryOnHand)
            {
                warnings.Add("Inventory control and on-hand values differ.");
            }

            if (snapshot.DepositBalance != snapshot.SalesDeposits)
            {
                warnings.Add("Customer deposit balances differ.");
            }

            if (snapshot.PrepaymentBalance != snapshot.PurchasePrepayments)
            {
                warnings.Add("Vendor prepayment balances differ.");
            }

            // CanClose depends only on blocking errors. For example, balanced debits and credits
            // with an inventory mismatch give CanClose true and one warning. Both lists are always
            // returned, even when empty.
            return new HistoryCloseValidation
            {
                CanClose = blockingErrors.Count == 0,
                BlockingErrors = blockingErrors,
                Warnings = warnings
            };
        }

        public async Task<HistoryCloseValidation> ValidateHistoryCloseAsync(CancellationToken cancellationToken = default)
        {
            var snapshot = await _repository.GetHistoryBalanceAsync(cancellationToken).ConfigureAwait(false);
            // The mapping step converts the repository's result into the snapshot type the
            // synchronous check expects.
            return ValidateHistoryClose(ServiceBoundaryMap.ToDto<HistoryBalanceSnapshot>(snapshot));
        }
    }
}
