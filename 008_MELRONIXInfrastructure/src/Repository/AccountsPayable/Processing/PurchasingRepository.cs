/*
 * Reads and writes purchasing data, and each method creates and disposes its own GalsaVikContext
 * from the injected provider, so no context, tracked entity or transaction outlives a call. The
 * read methods project receipt, order, term and option rows into domain models. GetGrvCostsAsync
 * builds one OR-ed key predicate so that a batch of document/line pairs needs a single query.
 * SavePurchaseOrderDocAsync runs a whole purchase order save inside one explicit transaction. It
 * maps request models to records with the private Map helpers, adds them through the context, and
 * calls stored procedures through CreateCommand, which enlists every command in that same
 * transaction. The tax method works differently: it builds tax-library objects over a separate
 * SqlConnection opened from the provider's connection string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Models.AccountsPayable.Processing;
using MELRONIX.Domain.Models.Common.Attachments;
using MELRONIX.Domain.Models.Common.AuthorizeTracking;
using MELRONIX.Domain.Models.Common.AutoComplete;
using MELRONIX.Domain.Models.Common.TrackUserLocation;
using MELRONIX.Domain.Persistence.AccountsPayable.Processing;
using MELRONIX.Domain.Persistence.Common.AuthorizeTracking;
using MELRONIX.Domain.Persistence.Common.AutoComplete;
using MELRONIX.Domain.Persistence.ControlPanel.CompanySetup;
using MELRONIX.Domain.Persistence.Common.Shared;
using MELRONIX.Domain.Repositories.AccountsPayable.Processing;
using MELRONIX.Infrastructure.Data.Persistence;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using NorreLio.Obberen.Common;
using NorreLio.Obberen.Common.Tax;

namespace MELRONIX.Infrastructure.Repository.AccountsPayable.Processing
{
    /// <summary>
    /// Keeps no per-call state in fields; the provider is the only member set, so calls share
    /// nothing but it.
    /// </summary>
    public sealed class PurchasingRepository : IPurchasingRepository
    {
        /// <summary>
        /// Supplies new GalsaVikContext instances and the raw connection string used by the tax
        /// method; it is set once in the constructor and is never null afterwards.
        /// </summary>
        private readonly IDbConnectionProvider _connectionProvider;

        public PurchasingRepository(IDbConnectionProvider connectionProvider)
        {
            // Rejects a missing provider at construction time, so the failure does not surface
            // later on the first query.
            _connectionProvider = connectionProvider ?? throw new ArgumentNullException(nameof(connectionProvider));
        }

        /// <summary>
        /// Single-key wrapper over the batch lookup. It sends one key and picks the matching row
        /// from the result. It returns null when no receipt line matches, and also when documentId
        /// is null or blank, because the batch method drops such keys and returns an empty list.
        /// </summary>
        public async Task<GrvCostBasis> GetGrvCostAsync(string documentId, int lineNumber, CancellationToken cancellationToken)
        {
            IReadOnlyList<GrvCostBasis> costs = await GetGrvCostsAsync(new[]
            {
                new GrvCostLookupKey
                {
                    DocumentId = documentId,
                    LineNumber = lineNumber
                }
            }, cancellationToken).ConfigureAwait(false);

            // The match is re-checked ignoring case, like the grouping in the batch method; if
            // several rows come back for the key, the first one is returned.
            return costs.FirstOrDefault(x =>
                string.Equals(x.DocumentId, documentId, StringComparison.OrdinalIgnoreCase) &&
                x.LineNumber == lineNumber);
        }

        /// <summary>
        /// Returns cost data for a batch of receipt lines in one round trip. Keys with no matching
        /// line, or whose line has no receipt header to join to, simply produce no row, and the
        /// result carries no particular order.
        /// </summary>
        public async Task<IReadOnlyList<GrvCostBasis>> GetGrvCostsAsync(
            IReadOnlyCollection<GrvCostLookupKey> lookupKeys,
            CancellationToken cancellationToken)
        {
            // A null collection is a caller error; null items or blank document ids inside it are
            // skipped below instead of throwing.
            if (lookupKeys == null)
            {
                throw new ArgumentNullException(nameof(lookupKeys));
            }

            // Drops null or blank keys and collapses duplicates: keys are grouped by DocumentId
            // ignoring case, then by LineNumber, and the first key of each group is kept. For
            // example, ("GRV1",1), ("grv1",1) and ("GRV1",2) reduce to ("GRV1",1) and ("GRV1",2),
            // so the predicate below gets two terms instead of three.
            GrvCostLookupKey[] requestedKeys = lookupKeys
                .Where(x => x != null && !string.IsNullOrWhiteSpace(x.DocumentId))
                .GroupBy(x => x.DocumentId, StringComparer.OrdinalIgnoreCase)
                .SelectMany(documentGroup => documentGroup
                    .GroupBy(x => x.LineNumber)
                    .Select(lineGroup => lineGroup.First()))
                .ToArray();

            // When no usable key remains, the method returns before creating a context, so the
            // database is not touched.
            if (requestedKeys.Length == 0)
            {
                return Array.Empty<GrvCostBasis>();
            }

            // The filter is built by hand as an expression tree so that a variable number of
            // (document, line) conditions can be OR-ed into one lambda that EF Core translates
            // into a single WHERE clause.
            var parameter = Expression.Parameter(typeof(PurchaseReceiptLineRecord), "line");
            // Seeding with false keeps the OR chain neutral: false OR a OR b matches exactly what
            // a OR b matches.
            Expression predicateBody = Expression.Constant(false);

            foreach (GrvCostLookupKey key in requestedKeys)
            {
                // nameof ties the property lookup to the record type, so a rename of the record
                // property carries through to this expression.
                var documentMatches = Expression.Equal(
                    Expression.Property(parameter, nameof(PurchaseReceiptLineRecord.DocumentId)),
                    Expression.Constant(key.DocumentId));
                var lineMatches = Expression.Equal(
                    Expression.Property(parameter, nameof(PurchaseReceiptLineRecord.LineNumber)),
                    Expression.Constant(key.LineNumber));

                // Each key adds one OR branch. For the two keys in the example, the body becomes
                // false OR (DocumentId = GRV1 AND LineNumber = 1) OR (DocumentId = GRV1 AND
                // LineNumber = 2), so the SQL predicate grows with every distinct key.
                predicateBody = Expression.OrElse(predicateBody, Expression.AndAlso(documentMatches, lineMatches));
            }

            // Wraps the body into the Func<PurchaseReceiptLineRecord,bool> lambda form that
            // Queryable.Where needs on the PurchaseReceiptLines set.
            var lineKeySelector = Expression.Lambda<Func<PurchaseReceiptLineRecord, bool>>(predicateBody, parameter);

            // Suppresses any ambient System.Transactions transaction for this read, so the query
            // does not join a TransactionScope the caller may have open. The async-flow option
            // lets the scope stay valid across the awaits inside it.
            using (var suppressionScope = new System.Transactions.TransactionScope(
                System.Transactions.TransactionScopeOption.Suppress,
                System.Transactions.TransactionScopeAsyncFlowOption.Enabled))
            using (GalsaVikContext context = _connectionProvider.CreateContext())
            {
                // This is an inner join from each matching line to its receipt header on
                // DocumentId. The header's IsForeign flag chooses the Price: a foreign receipt
                // takes the line's ForeignPriceExcludingTax, any other takes
                // LocalPriceExcludingTax.
                IQueryable<GrvCostBasis> query =
                    from receipt in context.PurchaseReceipts.AsNoTracking()
                    join line in context.PurchaseReceiptLines.AsNoTracking().Where(lineKeySelector)
                        on receipt.DocumentId equals line.DocumentId
                    select new GrvCostBasis
                    {
                        DocumentId = receipt.DocumentId,
                        LineNumber = line.LineNumber,
                        Price = receipt.IsForeign ? line.ForeignPriceExcludingTax : line.LocalPriceExcludingTax,
                        BuyQuantity = line.BuyQuantity,
                        BuyGrvQuantityRemaining = line.BuyGrvQuantityRemaining,
                        StockGrvQuantityRemaining = line.StockGrvQuantityRemaining
                    };

                IReadOnlyList<GrvCostBasis> costs;
                // The in-memory provider cannot open a relational connection or begin a
                // transaction with an isolation level, so under it the query runs directly; every
                // other provider takes the transactional path below.
                if (context.Database.ProviderName == "Microsoft.EntityFrameworkCore.InMemory")
                {
                    costs = await query.ToListAsync(cancellationToken).ConfigureAwait(false);
                }
                else
                {
                    // Opening the connection explicitly keeps it open across the transaction and
                    // the query, so EF does not open and close it around each command.
                    await context.Database.OpenConnectionAsync(cancellationToken).ConfigureAwait(false);

                    // ReadUncommitted lets this read go ahead without waiting on locks held by
                    // concurrent writers, and the rows it returns may then include values those
                    // writers have not yet committed.
                    using (IDbContextTransaction readTransaction = await context.Database.BeginTransactionAsync(
                               IsolationLevel.ReadUncommitted,
                               cancellationToken).ConfigureAwait(false))
                    {
                        costs = await query.ToListAsync(cancellationToken).ConfigureAwait(false);
                        // The commit only ends the read transaction; the query writes nothing.
                        readTransaction.Commit();
                    }
                }

                // Marks the suppress scope complete before it is disposed on return.
                suppressionScope.Complete();
                return costs;
            }
        }

        /// <summary>
        /// Lists the lines of one receipt that still have stock quantity outstanding. Lines at zero
        /// or below are left out, and an unknown documentId gives an empty list.
        /// </summary>
        public async Task<IReadOnlyList<GrvOpenQuantity>> GetOpenGrvLinesAsync(
            string documentId,
            CancellationToken cancellationToken)
        {
            using (GalsaVikContext context = _connectionProvider.CreateContext())
            {
                return await context.PurchaseReceiptLines
                    .AsNoTracking()
                    .Where(x => x.DocumentId == documentId && x.StockQuantityRemaining > 0)
                    .Select(x => new GrvOpenQuantity
                    {
                        DocumentId = x.DocumentId,
                        LineNumber = x.LineNumber,
                        StockQuantityRemaining = x.StockQuantityRemaining
                    })
                    .ToListAsync(cancellationToken)
                    .ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Marks a receipt cleared, but only when none of its lines has positive
        /// StockQuantityRemaining. It returns false without writing when an open line exists or
        /// when no receipt has that id. It returns true after the flag is saved and the transaction
        /// is committed; on the false paths the transaction is disposed uncommitted.
        /// </summary>
        public async Task<bool> TrySetGrvClearedAsync(string documentId, CancellationToken cancellationToken)
        {
            using (GalsaVikContext context = _connectionProvider.CreateContext())
            using (IDbContextTransaction transaction = await context.Database
                       .BeginTransactionAsync(cancellationToken)
                       .ConfigureAwait(false))
            {
                // Untracked query, because only existence matters here; this is the same open-line
                // test that GetOpenGrvLinesAsync uses to list the lines.
                bool hasOpenLines = await context.PurchaseReceiptLines
                    .AsNoTracking()
                    .AnyAsync(x => x.DocumentId == documentId && x.StockQuantityRemaining > 0, cancellationToken)
                    .ConfigureAwait(false);

                if (hasOpenLines)
                {
                    return false;
                }

                // This query is tracked, so the change to IsCleared below is detected and written
                // by SaveChangesAsync.
                PurchaseReceiptRecord record = await context.PurchaseReceipts
                    .FirstOrDefaultAsync(x => x.DocumentId == documentId, cancellationToken)
                    .ConfigureAwait(false);

                if (record == null)
                {
                    return false;
                }

                record.IsCleared = true;
                // Saved before Commit, so the update is part of the transaction opened at the
                // start of the method.
                await context.SaveChangesAsync(cancellationToken).ConfigureAwait(false);
                transaction.Commit();
                return true;
            }
        }

        /// <summary>
        /// Returns the distinct term names whose AllowedIn value is 1 or 2. The read runs inside a
        /// transaction opened for this call, and that transaction is disposed when the method
        /// returns.
        /// </summary>
        public async Task<IEnumerable<string>> GetTermsPurchasesAsync(CancellationToken cancellationToken)
        {
            using (GalsaVikContext context = _connectionProvider.CreateContext())
            using (IDbContextTransaction transaction = await context.Database.BeginTransactionAsync(cancellationToken).ConfigureAwait(false))
            {
                return await context.Terms
                    .Where(a => a.AllowedIn == 1 || a.AllowedIn == 2)
                    .Select(x => x.Term)
                    .Distinct()
                    .ToListAsync(cancellationToken)
                    .ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Reads the first company options row and projects the three AP validation flags from it.
        /// It returns null when the options table has no row; with no OrderBy, the first row is
        /// whichever the database returns first.
        /// </summary>
        public async Task<APValidationOptions> GetAPValidationOptionsAsync(CancellationToken cancellationToken)
        {
            using (GalsaVikContext context = _connectionProvider.CreateContext())
            {
                return await context.CompanyOptions
                    .AsNoTracking()
                    .Select(x => new APValidationOptions
                    {
                        APRefChk = x.APRefChk,
                        APRefReq = x.APRefReq,
                        PDepartmentReq = x.PDepartmentReq
                    })
                    .FirstOrDefaultAsync(cancellationToken)
                    .ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Finds documents that already carry a given reference for a vendor, newest journal date
        /// first, capped at ten ids. Only PurchaseInvoice is looked up, against purchase order rows
        /// with DocType 1. PurchaseReturns and every other type return null rather than an empty
        /// list, so callers have to handle null.
        /// </summary>
        public async Task<IEnumerable<string>> GetDocumentsUsingReferenceAsync(
            APTransactionTypeEnum transactionType,
            string referenceNumber,
            string vendorName,
            CancellationToken cancellationToken)
        {
            using (GalsaVikContext context = _connectionProvider.CreateContext())
            {
                switch (transactionType)
                {
                    case APTransactionTypeEnum.PurchaseReturns:
                        return null;

                    case APTransactionTypeEnum.PurchaseInvoice:
                        // Take(10) is applied after the descending sort, so the ids returned are
                        // those with the ten latest journal dates; reference and vendor name are
                        // compared as equality in the database query.
                        return await context.PurchaseOrders
                            .AsNoTracking()
                            .Where(i => i.Reference == referenceNumber &&
                                        i.VendName == vendorName &&
                                        i.DocType == 1)
                            .OrderByDescending(s => s.JournalDate)
                            .Select(i => i.OrdPDocId)
                            .Take(10)
                            .ToListAsync(cancellationToken)
                            .ConfigureAwait(false);

                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Builds a tax-line object for a line amount and tax code when no taxObject is passed in.
        /// It returns null when a taxObject is supplied, and also when the loaded tax codes report
        /// that tax is not set up.
        /// </summary>
        public async Task<object> GetPurchaseOrderLineTaxAsync(
            object taxObject,
            string partNumber,
            string taxCode,
            decimal amt,
            IEnumerable<string> vendTaxes,
            IEnumerable<string> invTaxes,
            CancellationToken cancellationToken)
        {
            if (taxObject == null)
            {
                // Uses its own SqlConnection built from the provider's connection string instead
                // of the EF context; clTaxCodes receives it by ref together with the SalesClient
                // tax type.
                var forCodesConnection = new SqlConnection(_connectionProvider.ConnectionString);
                var taxCodes =
                    new clTaxCodes(modTxFunctions.PL_TaxType.SalesClient, ref forCodesConnection);
                // Closes the connection if the clTaxCodes constructor left it in any state other
                // than Closed.
                if (forCodesConnection.State != ConnectionState.Closed)
                {
                    forCodesConnection.Close();
                }

                // When TaxNotSetup is true, control falls through to the final return null.
                if (!taxCodes.TaxNotSetup)
                {
                    if (taxObject == null)
                    {
                        var vendExemptions =
                            new clTaxExemptions();

                        // A null vendor or inventory exemption sequence is treated as empty, so
                        // either exemption list may end up with no entries.
                        foreach (string vendTax in vendTaxes ?? Enumerable.Empty<string>())
                        {
                            vendExemptions.Add(vendTax);
                        }

                        var invExemptions =
                            new clTaxExemptions();

                        foreach (string invTax in invTaxes ?? Enumerable.Empty<string>())
                        {
                            invExemptions.Add(invTax);
                        }

                        // The tax line is constructed from the loaded codes and both exemption
                        // lists, and then given the caller's tax code and line amount through its
                        // input properties.
                        return new clTaxLine(ref taxCodes, ref vendExemptions, ref invExemptions)
                        {
                            InputTaxCode = taxCode,
                            InputLineAmount = amt
                        };
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Checks whether any purchase order row has this OrdPDocId; AnyAsync answers in the
        /// database without loading the row.
        /// </summary>
        public async Task<bool> PurchaseOrderExists(string documentId, CancellationToken cancellationToken)
        {
            using (GalsaVikContext context = _connectionProvider.CreateContext())
            {
                bool exists = await context.PurchaseOrders
                    .AsNoTracking()
                    .AnyAsync(po => po.OrdPDocId == documentId, cancellationToken)
                    .ConfigureAwait(false);
                return exists;
            }
        }

        // --------------------- SavePurchaseOrderDocAsync ---------------------

        public async Task SavePurchaseOrderDocAsync(
            PurchaseOrderSaveRequest purchaseOrderSaveRequest,
            CancellationToken cancellationToken)
        {
            // Saves a purchase order document. All EF writes and all stored procedures called
            // through CreateCommand share one transaction on one explicitly opened connection.
            // There are three modes. IsConvertingRQ creates an order from a requisition. With
            // neither flag set, a plain new document is written. With IsAdjusting set and
            // IsConvertingRQ not set, only the user location and attachments below are written.
            using (GalsaVikContext context = _connectionProvider.CreateContext())
            {
                // The connection has to be open before the transaction starts and before any
                // command from GetDbConnection executes; once it is opened explicitly, EF leaves
                // it open until the context is disposed.
                await context.Database.OpenConnectionAsync(cancellationToken).ConfigureAwait(false);

                using (IDbContextTransaction transaction = await context.Database.BeginTransactionAsync(cancellationToken).ConfigureAwait(false))
                {
                    try
                    {
                        // DocType is cast to APPurchaseTypeEnum to choose which number counter is
                        // advanced below; a value that matches neither PurchaseOrder nor
                        // Requisition advances no counter.
                        var purchaseOrderType = (APPurchaseTypeEnum)purchaseOrderSaveRequest.PurchaseOrderHeader.DocType;

                        if (purchaseOrderSaveRequest.IsConvertingRQ)
                        {
                            // The new order id is captured for the dimension cleanup, inventory
                            // sync and document transfer later in this branch.
                            var purchaseOrderId = purchaseOrderSaveRequest.PurchaseOrderHeader.OrdPDocId;

                            // The header is inserted and saved on its own, before the requisition
                            // is cleared and any child rows are added.
                            var purchaseOrderHeader = MapPurchaseOrderHeader(purchaseOrderSaveRequest.PurchaseOrderHeader);
                            await context.PurchaseOrders.AddAsync(purchaseOrderHeader, cancellationToken).ConfigureAwait(false);
                            await context.SaveChangesAsync(cancellationToken).ConfigureAwait(false);

                            // Marks the source requisition Cleared. If it already was, an
                            // InvalidOperationException reaches the catch below and the header
                            // inserted above is rolled back with everything else.
                            await ClearPORequisitionAsync(context, purchaseOrderSaveRequest.RequisitionDocID, cancellationToken).ConfigureAwait(false);

                            // A null approval tracking record makes the mapper throw
                            // ArgumentNullException, which also rolls the whole save back.
                            var purchaseApprovalTrackingRecord = MapPurchaseApprovalTracking(purchaseOrderSaveRequest.PurchaseApprovalTrackingRecord);
                            await AddPOApprovalTrackingAsync(context, purchaseApprovalTrackingRecord, cancellationToken).ConfigureAwait(false);

                            // Each child collection is optional: a null or empty list skips its
                            // insert.
                            if (purchaseOrderSaveRequest.PurchaseOrderLines != null && purchaseOrderSaveRequest.PurchaseOrderLines.Count > 0)
                            {
                                var purchaseOrderLines = MapPurchaseOrderLines(purchaseOrderSaveRequest.PurchaseOrderLines);
                                await context.PurchaseOrderLines.AddRangeAsync(purchaseOrderLines, cancellationToken).ConfigureAwait(false);
                            }

                            if (purchaseOrderSaveRequest.PurchaseOrderLineProjList != null && purchaseOrderSaveRequest.PurchaseOrderLineProjList.Count > 0)
                            {
                                var purchaseOrderLineProjs = MapPurchaseOrderLineProjs(purchaseOrderSaveRequest.PurchaseOrderLineProjList);
                                await context.PurchaseOrderLineProjs.AddRangeAsync(purchaseOrderLineProjs, cancellationToken).ConfigureAwait(false);
                            }

                            if (purchaseOrderSaveRequest.PurchaseOrderDimenstionsList != null && purchaseOrderSaveRequest.PurchaseOrderDimenstionsList.Count > 0)
                            {
                                // Existing dimension rows for the new order id are loaded and
                                // removed before the request's rows are added, so the request's
                                // list replaces them instead of adding duplicates.
                                var existing = await context.PurchaseInvoiceDimensions
                                    .Where(x => x.InvoiceDocumentId == purchaseOrderId)
                                    .ToListAsync(cancellationToken)
                                    .ConfigureAwait(false);

                                context.PurchaseInvoiceDimensions.RemoveRange(existing);

                                var dimensionRecords = MapPurchaseInvoiceDimensions(purchaseOrderSaveRequest.PurchaseOrderDimenstionsList);
                                await context.PurchaseInvoiceDimensions.AddRangeAsync(dimensionRecords, cancellationToken).ConfigureAwait(false);
                            }

                            // MapAuthorizeTrackings throws on a null AuthorizeTracking list, so a
                            // conversion needs the list even when it has no entries; an empty list
                            // skips the version check and the insert.
                            var authorizeTrackingRecords = MapAuthorizeTrackings(purchaseOrderSaveRequest.AuthorizeTracking);
                            await AddPurchaseAuthorizeTrackingAsync(context, authorizeTrackingRecords, cancellationToken).ConfigureAwait(false);

                            // Flushes the pending line, project and dimension inserts, so those
                            // rows exist inside the transaction before the stored procedures below
                            // run.
                            await context.SaveChangesAsync(cancellationToken).ConfigureAwait(false);

                            await UpdateVendorsOpenOrdersAsync(context, transaction, purchaseOrderSaveRequest.PurchaseOrderHeader.VendName, cancellationToken).ConfigureAwait(false);

                            await context.SaveChangesAsync(cancellationToken).ConfigureAwait(false);

                            // Only the counter that matches the document type is advanced, and
                            // only when the request supplies the next number; both counters go
                            // through the UpdateIDs procedure under different parameter names.
                            if (purchaseOrderType == APPurchaseTypeEnum.PurchaseOrder &&
                                purchaseOrderSaveRequest.NextPONumber.HasValue)
                            {
                                await UpdateLastIdForPurchaseOrderAsync(context, transaction, purchaseOrderSaveRequest.NextPONumber.Value, cancellationToken).ConfigureAwait(false);
                            }

                            if (purchaseOrderType == APPurchaseTypeEnum.Requisition &&
                                purchaseOrderSaveRequest.NextRQNumber.HasValue)
                            {
                                await UpdateLastIdForPurchaseRequisitionAsync(context, transaction, purchaseOrderSaveRequest.NextRQNumber.Value, cancellationToken)
                                    .ConfigureAwait(false);
                            }

                            await context.SaveChangesAsync(cancellationToken).ConfigureAwait(false);

                            // SyncInvOnOrder is called with the new order id after its lines have
                            // been saved.
                            await SyncInventoryOnPurchaseOrderAsync(context, transaction, purchaseOrderId, cancellationToken).ConfigureAwait(false);

                            // MapAutoCompletes throws on a null AutoCompleteFields list, so in
                            // this branch that list must also be present.
                            var autoCompleteList = MapAutoCompletes(purchaseOrderSaveRequest.AutoCompleteFields);
                            await AddAutoCompleteFieldsAsync(context, autoCompleteList, cancellationToken).ConfigureAwait(false);

                            await context.SaveChangesAsync(cancellationToken).ConfigureAwait(false);

                            // Final conversion step: TransferDocument receives the requisition id
                            // as the source and the new order id as the target.
                            await TransferDocumentAsync(context, transaction, purchaseOrderSaveRequest.RequisitionDocID, purchaseOrderId, cancellationToken).ConfigureAwait(false);

                            await context.SaveChangesAsync(cancellationToken).ConfigureAwait(false);
                        }
                        else if (!purchaseOrderSaveRequest.IsAdjusting)
                        {
                            // A plain new document writes only the header, its lines and the
                            // number counter. It skips requisition clearing, approval and
                            // authorize tracking, project lines, dimensions, vendor totals,
                            // inventory sync, auto-complete values and the document transfer.
                            var purchaseOrderHeader = MapPurchaseOrderHeader(purchaseOrderSaveRequest.PurchaseOrderHeader);
                            await context.PurchaseOrders.AddAsync(purchaseOrderHeader, cancellationToken).ConfigureAwait(false);

                            // The header is saved now; the lines added next are written by the
                            // SaveChangesAsync after the attachments, inside the same transaction.
                            await context.SaveChangesAsync(cancellationToken).ConfigureAwait(false);

                            if (purchaseOrderSaveRequest.PurchaseOrderLines != null && purchaseOrderSaveRequest.PurchaseOrderLines.Count > 0)
                            {
                                var purchaseOrderLines = MapPurchaseOrderLines(purchaseOrderSaveRequest.PurchaseOrderLines);
                                await context.PurchaseOrderLines.AddRangeAsync(purchaseOrderLines, cancellationToken).ConfigureAwait(false);
                            }

                            if (purchaseOrderType == APPurchaseTypeEnum.PurchaseOrder &&
                                purchaseOrderSaveRequest.NextPONumber.HasValue)
                            {
                                await UpdateLastIdForPurchaseOrderAsync(context, transaction, purchaseOrderSaveRequest.NextPONumber.Value, cancellationToken).ConfigureAwait(false);
                            }

                            if (purchaseOrderType == APPurchaseTypeEnum.Requisition  &&
                                purchaseOrderSaveRequest.NextRQNumber.HasValue)
                            {
                                await UpdateLastIdForPurchaseRequisitionAsync(context, transaction, purchaseOrderSaveRequest.NextRQNumber.Value, cancellationToken).ConfigureAwait(false);
                            }
                        }

                        // This runs in every mode, including adjusting; a null UserLocation skips
                        // it.
                        if (purchaseOrderSaveRequest.UserLocation != null)
                        {
                            await SaveUserLocationAsync(context, transaction, purchaseOrderSaveRequest.UserLocation, cancellationToken).ConfigureAwait(false);
                        }

                        // Attachments are written in every mode when the list has entries; a null
                        // or empty list skips them.
                        if (purchaseOrderSaveRequest.DocumentAttachments != null && purchaseOrderSaveRequest.DocumentAttachments.Count > 0)
                        {
                            await SaveDocumentAttachmentsAsync(context, transaction, purchaseOrderSaveRequest.DocumentAttachments, cancellationToken)
                                .ConfigureAwait(false);
                        }

                        // Flushes anything still pending, such as the lines of a plain new
                        // document, before the commit.
                        await context.SaveChangesAsync(cancellationToken).ConfigureAwait(false);

                        // Commit is reached only when every step above has succeeded.
                        transaction.Commit();
                    }
                    catch
                    {
                        // Any failure inside the try, including the InvalidOperationException
                        // guards in the helpers, undoes both the EF saves and the stored procedure
                        // writes, because they all share this transaction; the original exception
                        // is then rethrown unchanged.
                        transaction.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Calls UpdateIDs with only NextPONumber set; the requisition variant below calls the same
        /// procedure with only NextRQNumber.
        /// </summary>
        private async Task UpdateLastIdForPurchaseOrderAsync(
            GalsaVikContext context,
            IDbContextTransaction transaction,
            long nextPONumber,
            CancellationToken cancellationToken)
        {
            using (DbCommand command = CreateCommand(context, transaction, "UpdateIDs"))
            {
                AddParameter(command, "NextPONumber", DbType.Int64, nextPONumber);
                await command.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
            }
        }

        private async Task UpdateLastIdForPurchaseRequisitionAsync(
            GalsaVikContext context,
            IDbContextTransaction transaction,
            long nextRQNumber,
            CancellationToken cancellationToken)
        {
            using (DbCommand command = CreateCommand(context, transaction, "UpdateIDs"))
            {
                AddParameter(command, "NextRQNumber", DbType.Int64, nextRQNumber);
                await command.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Flags the requisition as Cleared and saves at once. An unknown id does nothing. A record
        /// that is already Cleared throws, which stops the conversion, so the same requisition
        /// cannot be converted twice through this path.
        /// </summary>
        private async Task ClearPORequisitionAsync(
            GalsaVikContext context,
            string documentId,
            CancellationToken cancellationToken)
        {
            PurchaseOrderRecord purchaseOrderRecord = await context.PurchaseOrders
                .FirstOrDefaultAsync(x => x.OrdPDocId == documentId, cancellationToken)
                .ConfigureAwait(false);

            if (purchaseOrderRecord != null)
            {
                if (purchaseOrderRecord.Cleared)
                {
                    throw new InvalidOperationException("Order is already Approved/Declined");
                }

                purchaseOrderRecord.Cleared = true;
                // Update marks every property of the tracked entity as modified, so the whole row
                // is written back, not only Cleared.
                context.PurchaseOrders.Update(purchaseOrderRecord);
                await context.SaveChangesAsync(cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Inserts a copy of the approval record and saves it immediately within the caller's
        /// transaction.
        /// </summary>
        private async Task AddPOApprovalTrackingAsync(
            GalsaVikContext context,
            PurchaseApprovalTrackingRecord record,
            CancellationToken cancellationToken)
        {
            // Unless DeclineReason is exactly "Approved" (case-sensitive, and a null also counts
            // as not equal), PurchaseOrderDocumentId is overwritten with the current local time as
            // month, day, four-digit year, hour, minute and second, which gives fourteen digits
            // with no separators.
            if (record.DeclineReason != "Approved")
            {
                record.PurchaseOrderDocumentId = DateTime.Now.ToString("MMddyyyyHHmmss");
            }

            // A fresh entity is built from the record's values and added; the passed-in record
            // object is not attached to the context, but the caller's instance does keep the
            // changed document id.
            var approvalTracking = new PurchaseApprovalTrackingRecord
            {
                RequestDocumentId = record.RequestDocumentId,
                PurchaseOrderDocumentId = record.PurchaseOrderDocumentId,
                Total = record.Total,
                Creator = record.Creator,
                DocumentCreationDate = record.DocumentCreationDate,
                Approver = record.Approver,
                ApprovalDate = record.ApprovalDate,
                DeclineReason = record.DeclineReason,
                ShowStatus = record.ShowStatus
            };

            context.PurchaseApprovalTracking.Add(approvalTracking);

            await context.SaveChangesAsync(cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Inserts authorize tracking rows when the list has any. It first reads the first Versions
        /// row: a Version below 1546 throws, while a missing Versions row lets the insert go ahead.
        /// </summary>
        private async Task AddPurchaseAuthorizeTrackingAsync(
            GalsaVikContext context,
            List<AuthorizeTrackingRecord> authorizeTrackings,
            CancellationToken cancellationToken)
        {
            if (authorizeTrackings != null && authorizeTrackings.Count > 0)
            {
                VersionRecord versionArgs = await context.Versions.FirstOrDefaultAsync(cancellationToken).ConfigureAwait(false);

                if (versionArgs != null && versionArgs.Version < 1546)
                {
                    throw new InvalidOperationException("The Authorize Tracking feature requires database version 1546 or later. Please upgrade the database before using this feature.");
                }

                await context.AuthorizeTracking.AddRangeAsync(authorizeTrackings);

                await context.SaveChangesAsync(cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Runs UpdateVendorsOpenOrders on the save transaction and passes the same vendor name as
        /// both Vend1 and Vend2.
        /// </summary>
        private async Task UpdateVendorsOpenOrdersAsync(
            GalsaVikContext context,
            IDbContextTransaction transaction,
            string vendorName,
            CancellationToken cancellationToken)
        {
            using (DbCommand command = CreateCommand(context, transaction, "UpdateVendorsOpenOrders"))
            {
                AddParameter(command, "Vend1", DbType.String, vendorName);
                AddParameter(command, "Vend2", DbType.String, vendorName);
                await command.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Runs SyncInvOnOrder for one order id, with IsFromIBT fixed to false and SQCriteria fixed
        /// to string.Empty.
        /// </summary>
        private async Task SyncInventoryOnPurchaseOrderAsync(
            GalsaVikContext context,
            IDbContextTransaction transaction,
            string documentId,
            CancellationToken cancellationToken)
        {
            using (DbCommand command = CreateCommand(context, transaction, "SyncInvOnOrder"))
            {
                AddParameter(command, "OrdPDocID", DbType.String, documentId);
                AddParameter(command, "IsFromIBT", DbType.Boolean, false);
                AddParameter(command, "SQCriteria", DbType.String, string.Empty);
                await command.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Adds each field, value and module triple that is not already stored, issuing one
        /// existence query per item. Two equal items in the same list both pass the check, because
        /// the entities added here reach the database only at the SaveChangesAsync after the loop.
        /// </summary>
        private async Task AddAutoCompleteFieldsAsync(
            GalsaVikContext context,
            List<AutoCompleteRecord> autoCompleteFields,
            CancellationToken cancellationToken)
        {
            foreach (AutoCompleteRecord item in autoCompleteFields)
            {
                bool exists = await context.AutoCompletes
                    .AnyAsync(x => x.Field == item.Field && x.Value == item.Value && x.Module == item.Module,
                              cancellationToken)
                    .ConfigureAwait(false);

                if (!exists)
                {
                    // A new entity is built from Field, Value and Module; RowUpdated from the
                    // mapped record is not carried into it.
                    var autoCompleteRecord = new AutoCompleteRecord
                    {
                        Field = item.Field,
                        Value = item.Value,
                        Module = item.Module
                    };
                    context.AutoCompletes.Add(autoCompleteRecord);
                }
            }

            await context.SaveChangesAsync(cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Runs TransferDocument with the source and target document ids on the shared save
        /// transaction.
        /// </summary>
        private async Task TransferDocumentAsync(
            GalsaVikContext context,
            IDbContextTransaction transaction,
            string fromDocumentId,
            string toDocumentId,
            CancellationToken cancellationToken)
        {
            using (DbCommand command = CreateCommand(context, transaction, "TransferDocument"))
            {
                AddParameter(command, "fromDocId", DbType.String, fromDocumentId);
                AddParameter(command, "toDocId", DbType.String, toDocumentId);
                await command.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Email and DocumentId go through DbString, so blank or whitespace values are stored as
        /// NULL; UserName is sent as given, and only a null one becomes NULL in AddParameter.
        /// </summary>
        private async Task SaveUserLocationAsync(
            GalsaVikContext context,
            IDbContextTransaction transaction,
            SaveUserLocation userLocation,
            CancellationToken cancellationToken)
        {
            using (DbCommand command = CreateCommand(context, transaction, "SaveUsersLocation"))
            {
                AddParameter(command, "Latitude", DbType.Double, userLocation.Latitude);
                AddParameter(command, "Longitude", DbType.Double, userLocation.Longitude);
                AddParameter(command, "UserName", DbType.String, userLocation.UserName);
                AddParameter(command, "Email", DbType.String, DbString(userLocation.Email));
                AddParameter(command, "DocumentId", DbType.String, DbString(userLocation.DocumentId));
                await command.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Runs Documentinsert once per attachment, each through its own command on the shared
        /// transaction. A missing Modified defaults to the current local time and a missing Size to
        /// 0; other nulls are sent as NULL by AddParameter.
        /// </summary>
        private async Task SaveDocumentAttachmentsAsync(
            GalsaVikContext context,
            IDbContextTransaction transaction,
            List<SaveDocumentAttachment> documentAttachments,
            CancellationToken cancellationToken)
        {
            foreach (SaveDocumentAttachment attachment in documentAttachments)
            {
                using (DbCommand command = CreateCommand(context, transaction, "Documentinsert"))
                {
                    AddParameter(command, "DocumentNumber", DbType.String, attachment.DocumentNumber);
                    AddParameter(command, "FileName", DbType.String, attachment.FileName);
                    AddParameter(command, "Extension", DbType.String, attachment.Extension);
                    AddParameter(command, "File", DbType.Binary, attachment.File);
                    AddParameter(command, "Type", DbType.String, attachment.Type);
                    AddParameter(command, "Modified", DbType.DateTime, attachment.Modified ?? DateTime.Now);
                    AddParameter(command, "Size", DbType.Int64, attachment.Size ?? 0);
                    AddParameter(command, "ItemLine", DbType.Boolean, attachment.IsItemLine);
                    AddParameter(command, "LineNo", DbType.Int32, attachment.LineNo);
                    AddParameter(command, "Posted", DbType.Boolean, attachment.IsPosted);
                    AddParameter(command, "Longitude", DbType.Double, attachment.Longitude);
                    AddParameter(command, "Latitude", DbType.Double, attachment.Latitude);
                    await command.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
                }
            }
        }

        // --------------------- Mapping helpers ---------------------

        private PurchaseOrderRecord MapPurchaseOrderHeader(PurchaseOrderHeaderModel purchaseOrderHeaderModel)
        {
            // Field-by-field copy of the header model into a new record with nothing computed; a
            // null model throws, and inside the save that rolls the transaction back.
            if (purchaseOrderHeaderModel == null)
            {
                throw new ArgumentNullException(nameof(purchaseOrderHeaderModel));
            }

            return new PurchaseOrderRecord
            {
                OrdPDocId = purchaseOrderHeaderModel.OrdPDocId,
                SystemDate = purchaseOrderHeaderModel.SystemDate,
                JournalDate = purchaseOrderHeaderModel.JournalDate,
                Required = purchaseOrderHeaderModel.Required,
                UserName = purchaseOrderHeaderModel.UserName,
                VendName = purchaseOrderHeaderModel.VendName,
                ShipTo = purchaseOrderHeaderModel.ShipTo,
                SubTotal = purchaseOrderHeaderModel.SubTotal,
                Vat = purchaseOrderHeaderModel.Vat,
                Total = purchaseOrderHeaderModel.Total,
                Notes = purchaseOrderHeaderModel.Notes,
                Printed = purchaseOrderHeaderModel.Printed,
                Emailed = purchaseOrderHeaderModel.Emailed,
                Cleared = purchaseOrderHeaderModel.Cleared,
                DocType = purchaseOrderHeaderModel.DocType,
                BoughtFrom = purchaseOrderHeaderModel.BoughtFrom,
                Currency = purchaseOrderHeaderModel.Currency,
                IsForeign = purchaseOrderHeaderModel.IsForeign,
                SubTotalF = purchaseOrderHeaderModel.SubTotalF,
                VatF = purchaseOrderHeaderModel.VatF,
                TotalF = purchaseOrderHeaderModel.TotalF,
                Exchange = purchaseOrderHeaderModel.Exchange,
                Term = purchaseOrderHeaderModel.Term,
                Dept = purchaseOrderHeaderModel.Dept,
                Field1 = purchaseOrderHeaderModel.Field1,
                Field2 = purchaseOrderHeaderModel.Field2,
                Field3 = purchaseOrderHeaderModel.Field3,
                Field4 = purchaseOrderHeaderModel.Field4,
                Field5 = purchaseOrderHeaderModel.Field5,
                Field6 = purchaseOrderHeaderModel.Field6,
                Field7 = purchaseOrderHeaderModel.Field7,
                Field8 = purchaseOrderHeaderModel.Field8,
                Field9 = purchaseOrderHeaderModel.Field9,
                Field10 = purchaseOrderHeaderModel.Field10,
                Field11 = purchaseOrderHeaderModel.Field11,
                Field12 = purchaseOrderHeaderModel.Field12,
                SubFormated = purchaseOrderHeaderModel.SubFormated,
                VatFormatted = purchaseOrderHeaderModel.VatFormatted,
                TotFormatted = purchaseOrderHeaderModel.TotFormatted,
                DiscPerc = purchaseOrderHeaderModel.DiscPerc,
                DiscAmt = purchaseOrderHeaderModel.DiscAmt,
                DiscAmtF = purchaseOrderHeaderModel.DiscAmtF,
                DiscFormatted = purchaseOrderHeaderModel.DiscFormatted,
                OrdFQDocId = purchaseOrderHeaderModel.OrdFQDocId,
                FqConvert = purchaseOrderHeaderModel.FqConvert,
                SoCopy = purchaseOrderHeaderModel.SoCopy,
                SoCopyMulti = purchaseOrderHeaderModel.SoCopyMulti,
                StatusTypeCode = purchaseOrderHeaderModel.StatusTypeCode,
                Bookmark = purchaseOrderHeaderModel.Bookmark,
                AddInfo = purchaseOrderHeaderModel.AddInfo,
                Reference = purchaseOrderHeaderModel.Reference,
                OrdRFQDocId = purchaseOrderHeaderModel.OrdRFQDocId,
                RfqConvert = purchaseOrderHeaderModel.RfqConvert,
                NetItemWeight = purchaseOrderHeaderModel.NetItemWeight,
                NetVolumetricWeight = purchaseOrderHeaderModel.NetVolumetricWeight,
                RevisionNumber = purchaseOrderHeaderModel.RevisionNumber,
                BuyerName = purchaseOrderHeaderModel.BuyerName,
                SalesDocNo = purchaseOrderHeaderModel.SalesDocNo,
            };
        }

        private PurchaseApprovalTrackingRecord MapPurchaseApprovalTracking(PurchaseApprovalTrackingModel model)
        {
            // A null approval model throws here; otherwise every property is copied unchanged into
            // a new record.
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            return new PurchaseApprovalTrackingRecord
            {
                RequestDocumentId = model.RequestDocumentId,
                PurchaseOrderDocumentId = model.PurchaseOrderDocumentId,
                Total = model.Total,
                Creator = model.Creator,
                DocumentCreationDate = model.DocumentCreationDate,
                Approver = model.Approver,
                ApprovalDate = model.ApprovalDate,
                DeclineReason = model.DeclineReason,
                ShowStatus = model.ShowStatus
            };
        }

        private List<PurchaseOrderLineRecord> MapPurchaseOrderLines(IEnumerable<PurchaseOrderLineModel> models)
        {
            // Maps each line model. ToList runs the mapping immediately, so a null element throws
            // from MapPurchaseOrderLine before anything is added to the context.
            if (models == null)
            {
                throw new ArgumentNullException(nameof(models));
            }

            return models.Select(MapPurchaseOrderLine).ToList();
        }

        private PurchaseOrderLineRecord MapPurchaseOrderLine(PurchaseOrderLineModel model)
        {
            // Copies every line field one to one; totals, tax and discount amounts are stored
            // exactly as the model provides them, and none is recalculated.
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            return new PurchaseOrderLineRecord
            {
                OrdPDocId = model.OrdPDocId,
                LineNo = model.LineNo,
                PartNumber = model.PartNumber,
                Location = model.Location,
                PartDesc = model.PartDesc,
                BuyQty = model.BuyQty,
                BuyQtyRemain = model.BuyQtyRemain,
                BuyUnit = model.BuyUnit,
                StockQty = model.StockQty,
                StockQtyRemain = model.StockQtyRemain,
                StockUnit = model.StockUnit,
                Type = model.Type,
                PriceEaExc = model.PriceEaExc,
                LineTotExc = model.LineTotExc,
                LineTaxAmt = model.LineTaxAmt,
                TaxCode = model.TaxCode,
                EaIncTax = model.EaIncTax,
                TotIncTax = model.TotIncTax,
                TaxObj = model.TaxObj,
                Currency = model.Currency,
                IsForeign = model.IsForeign,
                PriceEaExcF = model.PriceEaExcF,
                LineTotExcF = model.LineTotExcF,
                LineTaxAmtF = model.LineTaxAmtF,
                EaIncTaxF = model.EaIncTaxF,
                TotIncTaxF = model.TotIncTaxF,
                InvField1 = model.InvField1,
                InvField2 = model.InvField2,
                InvField3 = model.InvField3,
                InvField4 = model.InvField4,
                InvField5 = model.InvField5,
                InvField6 = model.InvField6,
                LineField1 = model.LineField1,
                LineField2 = model.LineField2,
                LineField3 = model.LineField3,
                LineField4 = model.LineField4,
                LineField5 = model.LineField5,
                LineField6 = model.LineField6,
                LineField7 = model.LineField7,
                LineField8 = model.LineField8,
                LineField9 = model.LineField9,
                LineField10 = model.LineField10,
                LineField11 = model.LineField11,
                LineField12 = model.LineField12,
                LineDiscPerc = model.LineDiscPerc,
                LineDiscAmt = model.LineDiscAmt,
                LineDiscAmtF = model.LineDiscAmtF,
                DiscountTax = model.DiscountTax,
                OrdSODocId = model.OrdSODocId,
                PartExtendedDesc = model.PartExtendedDesc,
                ItemWeight = model.ItemWeight,
                VolumetricWeight = model.VolumetricWeight,
                TransactionFieldId = model.TransactionFieldId,
                SODocItemLineNo = model.SODocItemLineNo,
                ProcessJobDocID = model.ProcessJobDocID,
                PJDocItemLineNo = model.PJDocItemLineNo,
            };
        }

        private List<PurchaseOrderLineProjRecord> MapPurchaseOrderLineProjs(
            IEnumerable<PurchaseOrderLineProjModel> models)
        {
            // Same pattern as the line mapper: the list is built here, so a null element fails
            // before anything is added.
            if (models == null)
            {
                throw new ArgumentNullException(nameof(models));
            }

            return models.Select(MapPurchaseOrderLineProj).ToList();
        }

        private PurchaseOrderLineProjRecord MapPurchaseOrderLineProj(PurchaseOrderLineProjModel model)
        {
            // Copies the order id, line number, project number, Id and Stage into a new
            // project-line record.
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            return new PurchaseOrderLineProjRecord
            {
                OrderDocumentID = model.OrderDocumentID,
                LineNumber = model.LineNumber,
                ProjectNumber = model.ProjectNumber,
                Id = model.Id,
                Stage = model.Stage
            };
        }

        private List<PurchaseInvoiceDimensionRecord> MapPurchaseInvoiceDimensions(
            IEnumerable<PurchaseInvoiceDimensionModel> models)
        {
            // Materialised immediately, so a null dimension model fails before the existing rows
            // are removed.
            if (models == null)
            {
                throw new ArgumentNullException(nameof(models));
            }

            return models.Select(MapPurchaseInvoiceDimension).ToList();
        }

        private PurchaseInvoiceDimensionRecord MapPurchaseInvoiceDimension(PurchaseInvoiceDimensionModel model)
        {
            // Copies the document and dimension line numbers, the column position, value, heading
            // and the Visible and AllowEditing flags.
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            return new PurchaseInvoiceDimensionRecord
            {
                InvoiceDocumentId = model.InvoiceDocumentId,
                DocumentLineNumber = model.DocumentLineNumber,
                DimensionLineNumber = model.DimensionLineNumber,
                DimensionColumnNumber = model.DimensionColumnNumber,
                Value = model.Value,
                DimensionColumnHeading = model.DimensionColumnHeading,
                Visible = model.Visible,
                AllowEditing = model.AllowEditing
            };
        }

        private List<AuthorizeTrackingRecord> MapAuthorizeTrackings(IEnumerable<AuthorizeTrackingModel> models)
        {
            // The caller passes the request's list straight in, so a null AuthorizeTracking list
            // fails here during a conversion.
            if (models == null)
            {
                throw new ArgumentNullException(nameof(models));
            }

            return models.Select(MapAuthorizeTracking).ToList();
        }

        private AuthorizeTrackingRecord MapAuthorizeTracking(AuthorizeTrackingModel model)
        {
            if (model == null)
            {
                // Copies every authorize tracking field into a new record without change.
                throw new ArgumentNullException(nameof(model));
            }

            return new AuthorizeTrackingRecord
            {
                AuthTrackId = model.AuthTrackId,
                SystemDate = model.SystemDate,
                DocId = model.DocId,
                DocType = model.DocType,
                IsAdjust = model.IsAdjust,
                AuthUserName = model.AuthUserName,
                UserName = model.UserName,
                ChangeType = model.ChangeType,
                AuthReasonCode = model.AuthReasonCode,
                PartNumber = model.PartNumber,
                OverdueValue = model.OverdueValue,
                TranValue = model.TranValue,
                CustomerName = model.CustomerName
            };
        }

        private List<AutoCompleteRecord> MapAutoCompletes(IEnumerable<AutoCompleteModel> models)
        {
            // A null AutoCompleteFields list fails here during a conversion, before
            // AddAutoCompleteFieldsAsync runs.
            if (models == null)
            {
                throw new ArgumentNullException(nameof(models));
            }

            return models.Select(MapAutoComplete).ToList();
        }

        private AutoCompleteRecord MapAutoComplete(AutoCompleteModel model)
        {
            if (model == null)
            {
                // RowUpdated is copied here, although AddAutoCompleteFieldsAsync builds its own
                // entities from the other three fields.
                throw new ArgumentNullException(nameof(model));
            }

            return new AutoCompleteRecord
            {
                Field = model.Field,
                Value = model.Value,
                Module = model.Module,
                RowUpdated = model.RowUpdated
            };
        }
        /// <summary>
        /// Creates a stored-procedure command on the context's own connection and enlists it in the
        /// given EF transaction. The connection must already be open, which
        /// SavePurchaseOrderDocAsync ensures before any of these helpers run; the caller disposes
        /// the command.
        /// </summary>
        private static DbCommand CreateCommand(GalsaVikContext context, IDbContextTransaction transaction, string procedureName)
        {
            var command = context.Database.GetDbConnection().CreateCommand();
            command.CommandText = procedureName;
            command.CommandType = CommandType.StoredProcedure;
            command.Transaction = transaction.GetDbTransaction();

            return command;
        }

        /// <summary>
        /// A null value becomes DBNull.Value, because ADO.NET providers do not send a parameter
        /// whose Value is null as SQL NULL. Size is applied only when it is positive.
        /// </summary>
        private static void AddParameter(DbCommand command, string name, DbType type, object value, int size = 0)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = type;
            parameter.Value = value ?? DBNull.Value;

            if (size > 0)
            {
                parameter.Size = size;
            }

            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Maps null, empty and whitespace-only strings to DBNull.Value and passes any other string
        /// unchanged; the object return type lets both results be returned from one expression.
        /// </summary>
        private static object DbString(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? (object)DBNull.Value : value;
        }
    }
}
