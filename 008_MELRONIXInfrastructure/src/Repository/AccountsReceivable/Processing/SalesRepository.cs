namespace MELRONIX.Infrastructure.Repository.AccountsReceivable.Processing
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using MELRONIX.Domain.Models.AccountsReceivable.Processing;
    using MELRONIX.Domain.Models.AccountsReceivable.Shared;
    using MELRONIX.Domain.Persistence.ControlPanel.CompanySetup;
    using MELRONIX.Domain.Persistence.AccountsReceivable.Processing;
    using MELRONIX.Domain.Repositories.AccountsReceivable.Processing;
    using MELRONIX.Infrastructure.Data.Persistence;
    using Microsoft.EntityFrameworkCore;

    /// <summary>Provides data access for sales header rules and reference lookups.</summary>
    public class SalesRepository : ISalesRepository
    {
        private readonly IDbConnectionProvider _connectionProvider;

        /// <summary>Initializes a repository using the given connection provider.</summary>
        public SalesRepository(IDbConnectionProvider connectionProvider)
        {
            _connectionProvider = connectionProvider ?? throw new ArgumentNullException(nameof(connectionProvider));
        }

        /// <summary>Reads the header reference and department validation toggles from CompanyOptions.</summary>
        public async Task<ARValidationOptions> GetARValidationOptionsAsync(CancellationToken cancellationToken)
        {
            // The context is disposed when the method ends, so each query is fully read before it
            // returns.
            using var context = _connectionProvider.CreateContext();
            // Takes the first CompanyOptions row with no ordering and returns null when the table
            // has no rows.
            return await context.CompanyOptions
                .AsNoTracking()
                .Select(x => new ARValidationOptions
                {
                    RefChk = x.RefChk,
                    RefReq = x.RefReq,
                    RDepartmentReq = x.RDepartmentReq
                })
                .FirstOrDefaultAsync(cancellationToken)
                .ConfigureAwait(false);
        }

        /// <summary>Finds the last ten document numbers that already use the submitted reference and customer.</summary>
        public async Task<IEnumerable<string>> GetDocumentsUsingReferenceAsync(
            ARSalesTypeEnum transactionType,
            string referenceNumber,
            string customerName,
            CancellationToken cancellationToken)
        {
            using var context = _connectionProvider.CreateContext();
            // Invoices are checked against invoices. Reference and customer name must both match
            // exactly.
            if (transactionType == ARSalesTypeEnum.Invoice)
            {
                // Sorting by JournalDate before Take(10) keeps the ten newest matches, not ten
                // arbitrary ones.
                return await context.SalesInvoices
                    .AsNoTracking()
                    .Where(i => i.Reference == referenceNumber && i.CustomerName == customerName)
                    .OrderByDescending(s => s.JournalDate)
                    .Select(i => i.InvoiceDocumentNumber)
                    .Take(10)
                    .ToListAsync(cancellationToken)
                    .ConfigureAwait(false);
            }

            // Sales orders are checked against orders, counting only rows with DocType 1.
            if (transactionType == ARSalesTypeEnum.SalesOrder)
            {
                return await context.SalesOrders
                    .AsNoTracking()
                    .Where(i => i.Reference == referenceNumber && i.CustomerName == customerName && i.DocType == 1)
                    .OrderByDescending(s => s.JournalDate)
                    .Select(i => i.DocumentNumber)
                    .Take(10)
                    .ToListAsync(cancellationToken)
                    .ConfigureAwait(false);
            }

            // Any other transaction type returns null rather than an empty list, so callers must
            // handle null.
            return null;
        }
    }
}
