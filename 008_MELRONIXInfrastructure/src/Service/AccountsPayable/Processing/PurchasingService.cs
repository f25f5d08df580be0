/*
 * Prices purchase lines, checks return-line quantities, turns goods-received (GRV) receipt costs
 * into invoice journal amounts, clears GRVs, looks up reused references and saves purchase orders
 * sent from mobile. The GRV path validates every request, fetches all needed receipt costs in one
 * repository call keyed by document and line, then prices each request against its cost basis in
 * request order. The mobile save runs in a fixed order: request checks, AP rules loaded from the
 * repository, then header and line building. Converting requisitions adds projects, dimensions,
 * approval, authorize-tracking and autocomplete records. Optional location and PDF attachments
 * follow, and one repository call stores it all. The only shared state is the injected
 * collaborators, set once in the constructor and never reassigned.
 */
using MELRONIX.Application.DTOs.Requests.AccountsPayable.Processing;
using MELRONIX.Application.DTOs.Requests.AccountsPayable.Reports;
using MELRONIX.Application.DTOs.Responses.AccountsPayable.Processing;
using MELRONIX.Application.IServices.AccountsPayable.Maintenance;
using MELRONIX.Application.IServices.AccountsPayable.Processing;
using MELRONIX.Application.IServices.AccountsPayable.Reports;
using MELRONIX.Application.IServices.ControlPanel.CompanySetup;
using MELRONIX.Application.IServices.Inventory.Maintenance;
using MELRONIX.Domain.Models.Common.Attachments;
using MELRONIX.Domain.Models.AccountsPayable.Processing;
using MELRONIX.Domain.Models.Common.AutoComplete;
using MELRONIX.Domain.Models.Common.AuthorizeTracking;
using MELRONIX.Domain.Models.Inventory.Shared;
using MELRONIX.Domain.Persistence.AccountsPayable.Processing;
using MELRONIX.Domain.Repositories.AccountsPayable.Processing;
using NorreLio.Obberen.Common.Tax;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Models.Common.TrackUserLocation;
using PurchasePricingRequest = MELRONIX.Application.DTOs.Requests.AccountsPayable.Processing.PurchasePricingRequest;
using PurchasePricingResult = MELRONIX.Application.DTOs.Responses.AccountsPayable.Processing.PurchasePricingResult;
using PurchaseReturnLineQuantityRequest = MELRONIX.Application.DTOs.Requests.AccountsPayable.Processing.PurchaseReturnLineQuantityRequest;
using PurchaseReturnLineQuantityValidation = MELRONIX.Application.DTOs.Responses.AccountsPayable.Processing.PurchaseReturnLineQuantityValidation;
using GrvInvoiceLinePostingRequest = MELRONIX.Application.DTOs.Requests.AccountsPayable.Processing.GrvInvoiceLinePostingRequest;
using GrvInvoiceLinePostingResult = MELRONIX.Application.DTOs.Responses.AccountsPayable.Processing.GrvInvoiceLinePostingResult;

namespace MELRONIX.Infrastructure.Service.AccountsPayable.Processing
{
    /// <summary>
    /// Stateless apart from its injected collaborators, so one instance can serve concurrent calls
    /// as long as those collaborators allow it.
    /// </summary>
    public sealed class PurchasingService : IPurchasingService
    {
        /// <summary>
        /// Data access used for GRV costs, open GRV lines, clearing, reference lookups, AP rule
        /// options, purchase order existence, line tax and the final purchase order save.
        /// </summary>
        private readonly IPurchasingRepository _repository;
        /// <summary>
        /// Used only by the mobile save, to render one PDF per document entity before the save
        /// request is stored.
        /// </summary>
        private readonly IPurchasingDocumentReportService _purchasingDocumentReportService;
        /// <summary>
        /// Supplies the company details that are joined into the purchase order header's ShipTo
        /// text.
        /// </summary>
        private readonly ICompanySetupService _companySetupService;
        /// <summary>
        /// Supplies vendor tax names for a line tax lookup, which only happens when a line arrives
        /// without a tax object.
        /// </summary>
        private readonly IVendorService _vendorService;
        /// <summary>
        /// Supplies inventory tax names by part number for the same line tax lookup as the vendor
        /// service.
        /// </summary>
        private readonly IInventoryItemMaintenanceService _inventoryItemMaintenanceService;

        public PurchasingService(
            IPurchasingRepository repository,
            IPurchasingDocumentReportService purchasingDocumentReportService,
            ICompanySetupService companySetupService,
            IVendorService vendorService,
            IInventoryItemMaintenanceService inventoryItemMaintenanceService)
        {
            // Each dependency is checked here so a missing one fails at construction instead of
            // partway through a save; no method checks them again.
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
            _purchasingDocumentReportService = purchasingDocumentReportService
                ?? throw new ArgumentNullException(nameof(purchasingDocumentReportService));
            _companySetupService = companySetupService
                ?? throw new ArgumentNullException(nameof(companySetupService));
            _vendorService = vendorService
                ?? throw new ArgumentNullException(nameof(vendorService));
            _inventoryItemMaintenanceService = inventoryItemMaintenanceService
                ?? throw new ArgumentNullException(nameof(inventoryItemMaintenanceService));
        }

        /// <summary>
        /// All three amounts are rounded to two places with midpoint away from zero, and net is
        /// never rounded again because it is a difference of two rounded values. Example: quantity
        /// 3 at 10.005 gives gross 30.015, rounded to 30.02; a 10% discount gives 3.002, rounded to
        /// 3.00; net is 27.02. At 15% tax with DiscountAffectsTax set, tax is 4.053, rounded to
        /// 4.05, and the total is 31.07. Unit cost is not range-checked.
        /// </summary>
        public PurchasePricingResult CalculatePricing(PurchasePricingRequest request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            if (request.Quantity < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(request.Quantity));
            }

            // The 0 to 100 bound, inclusive, keeps the discount between zero and the gross, so net
            // never changes sign relative to gross.
            if (request.DocumentDiscountPercentage < 0 || request.DocumentDiscountPercentage > 100)
            {
                throw new ArgumentOutOfRangeException(nameof(request.DocumentDiscountPercentage));
            }

            // Only a lower bound is enforced, so tax rates above 100 are accepted.
            if (request.TaxPercentage < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(request.TaxPercentage));
            }

            var gross = decimal.Round(
                    request.Quantity * request.UnitCostExcludingTax,
                    2,
                    MidpointRounding.AwayFromZero);

            var discount = decimal.Round(
                gross * request.DocumentDiscountPercentage / 100m,
                2,
                MidpointRounding.AwayFromZero);

            var net = gross - discount;

            // When discounts do not affect tax, tax is charged on the undiscounted gross. With the
            // example above that is 30.02 × 15% = 4.503, rounded to 4.50, for a total of 27.02 +
            // 4.50 = 31.52.
            var taxBase = request.DiscountAffectsTax ? net : gross;

            
            var tax = decimal.Round(
                taxBase * request.TaxPercentage / 100m,
                2,
                MidpointRounding.AwayFromZero);

            // The total always adds tax to the discounted net, whichever base the tax was charged
            // on.
            return new PurchasePricingResult
            {
                GrossExcludingTax = gross,
                DiscountAmount = discount,
                NetExcludingTax = net,
                TaxAmount = tax,
                TotalIncludingTax = net + tax
            };
        }

        /// <summary>
        /// Pure check that needs no repository access. A discount line, a zero or negative
        /// quantity, or a negative source stock quantity returns IsAllowed true with the quantity
        /// unchanged. Every other line returns IsAllowed false with its quantity negated, so 5
        /// becomes -5.
        /// </summary>
        public PurchaseReturnLineQuantityValidation ValidatePurchaseReturnLineQuantity(
            PurchaseReturnLineQuantityRequest request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            if (request.IsDiscountLine ||
                request.Quantity <= 0 ||
                request.SourceStockQuantity < 0)
            {
                return new PurchaseReturnLineQuantityValidation
                {
                    IsAllowed = true,
                    NormalizedQuantity = request.Quantity
                };
            }

            return new PurchaseReturnLineQuantityValidation
            {
                IsAllowed = false,
                NormalizedQuantity = request.Quantity * -1m
            };
        }

        /// <summary>
        /// Wraps the request in a one-element array so a single line goes through the same
        /// validation, cost fetch and missing-cost handling as a batch. Indexing [0] is valid
        /// because the batch returns exactly one result per request, in order. A null request fails
        /// in validation with ArgumentNullException.
        /// </summary>
        public async Task<GrvInvoiceLinePostingResult> CalculateGrvInvoiceLineAsync(
            GrvInvoiceLinePostingRequest request,
            CancellationToken cancellationToken = default)
        {
            var results = await CalculateGrvInvoiceLinesAsync(
                new[] { request },
                cancellationToken).ConfigureAwait(false);

            return results[0];
        }

        /// <summary>
        /// Results come back in the same order and count as the requests. Any invalid request or
        /// missing cost throws, and then no results are returned for the batch; nothing is written
        /// here, only read.
        /// </summary>
        public async Task<IReadOnlyList<GrvInvoiceLinePostingResult>> CalculateGrvInvoiceLinesAsync(
            IReadOnlyList<GrvInvoiceLinePostingRequest> requests,
            CancellationToken cancellationToken = default)
        {
            if (requests == null)
            {
                throw new ArgumentNullException(nameof(requests));
            }

            // Every request is validated before the repository is touched, so one bad line rejects
            // the whole batch without a database call.
            foreach (var request in requests)
                ValidateGrvInvoiceLineRequest(request);

            var lookupKeys = requests
                .Where(x => !x.IsDocumentDiscount)
                .GroupBy(
                    x => x.DocumentId,
                    StringComparer.OrdinalIgnoreCase)
                .SelectMany(documentGroup =>
                    documentGroup
                        .GroupBy(x => x.ReceiptLineNumber)
                        .Select(lineGroup => new GrvCostLookupKey
                        {
                            DocumentId = lineGroup.First().DocumentId,
                            LineNumber = lineGroup.Key
                        }))
                .ToArray();

            // The repository is skipped when every request is a document discount; an empty list
            // then stands in for the costs.
            IReadOnlyList<GrvCostBasis> costByDocument =
                lookupKeys.Length > 0
                    ? await _repository.GetGrvCostsAsync(
                        lookupKeys,
                        cancellationToken).ConfigureAwait(false)
                    : Array.Empty<GrvCostBasis>();

            // Costs are indexed by document ID, ignoring case to match the key grouping, then by
            // line number. The inner ToDictionary throws ArgumentException if the repository
            // returns the same line number twice for one document.
            var costs = costByDocument
                .GroupBy(
                    x => x.DocumentId,
                    StringComparer.OrdinalIgnoreCase)
                .ToDictionary(
                    group => group.Key,
                    group => group.ToDictionary(x => x.LineNumber),
                    StringComparer.OrdinalIgnoreCase);

            // Pre-sized to the request count; one result is added per request, in request order.
            var results = new List<GrvInvoiceLinePostingResult>(requests.Count);
            foreach (var request in requests)
            {
                GrvCostBasis? costBasis;

                // Discount lines get a fresh cost basis with default values. The calculation skips
                // the remaining-quantity checks for them and prices their GRV amount as zero, so
                // those values are never read.
                if (request.IsDocumentDiscount)
                {
                    costBasis = new GrvCostBasis();
                }
                else if (!costs.TryGetValue(
                             request.DocumentId,
                             out var linesForDocument) ||
                         !linesForDocument.TryGetValue(
                             request.ReceiptLineNumber,
                             out costBasis))
                {
                    // A receipt-backed line whose document or line number is absent from the
                    // fetched costs aborts the batch; there is no partial result.
                    throw new InvalidOperationException(
                        $"No GRV cost was found for document '{request.DocumentId}', line {request.ReceiptLineNumber}.");
                }

                results.Add(CalculateGrvInvoiceLine(request, costBasis));
            }

            return results;
        }

        /// <summary>
        /// Runs for every request before any lookup, and its checks protect later arithmetic and
        /// lookups.
        /// </summary>
        private static void ValidateGrvInvoiceLineRequest(
            GrvInvoiceLinePostingRequest request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            // Foreign lines multiply by the exchange rate and the variance divides by it, so a
            // zero rate would throw DivideByZeroException and a negative one would flip journal
            // sides.
            if (request.IsForeign && request.ExchangeRate <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(request.ExchangeRate));
            }

            // Only receipt-backed lines need a document ID, because only they become cost lookup
            // keys. Whitespace-only IDs count as missing.
            if (!request.IsDocumentDiscount &&
                string.IsNullOrWhiteSpace(request.DocumentId))
            {
                throw new ArgumentException(
                    "A GRV document ID is required for a receipt-backed invoice line.",
                    nameof(request.DocumentId));
            }
        }

        /// <summary>
        /// The remaining-quantity checks run first. Only a line that passes them reaches the amount
        /// calculation, which yields a posting result with three signed amounts.
        /// </summary>
        private static GrvInvoiceLinePostingResult CalculateGrvInvoiceLine(
            GrvInvoiceLinePostingRequest request,
            GrvCostBasis costBasis)
        {
            // When converting a GRV, a buy or stock quantity above what remains on the receipt
            // returns a result carrying only QuantityExceedsRemaining and no amounts. Example: 6
            // bought against 5 remaining stops here.
            if (!request.IsDocumentDiscount &&
                request.IsConvertingGrv &&
                (request.Quantity > costBasis.BuyGrvQuantityRemaining ||
                 request.StockQuantity > costBasis.StockGrvQuantityRemaining))
            {
                return new GrvInvoiceLinePostingResult
                {
                    QuantityExceedsRemaining = true
                };
            }

            // Runs after the exceed check, so it only catches a quantity within the remainder on a
            // receipt with nothing left. For example, quantity 0 against 0 remaining returns a
            // result with nothing set.
            if (!request.IsDocumentDiscount &&
                request.IsConvertingGrv &&
                costBasis.BuyGrvQuantityRemaining <= 0)
            {
                return new GrvInvoiceLinePostingResult();
            }

            // Despite its name this is a line amount: quantity times receipt cost price, rounded
            // to two places. Both arms of the conditional give the request quantity. decimal.Round
            // with only a digit count rounds midpoints to even, unlike CalculatePricing, so 3 ×
            // 1.235 = 3.705 becomes 3.70. Discount lines get 0.
            var unitPrice = request.IsDocumentDiscount
                ? 0M
                : decimal.Round(
                    (request.Quantity == costBasis.BuyQuantity
                        ? costBasis.BuyQuantity
                        : request.Quantity) *
                    costBasis.Price,
                    2);

            // The amount owed to the vendor includes tax. A tax-inclusive amount, or a line with
            // no tax definition, is already that total. Otherwise tax is added, so 100 plus 15 tax
            // gives 115.
            var invoiceLineTotal =
                !request.HasTaxDefinition || request.IsTaxInclusive
                    ? request.InvoiceAmount
                    : request.InvoiceAmount + request.TaxAmount;

            // These six values are assigned in exactly one of the two currency branches below and
            // then become the three journal amounts.
            decimal grvHomeAmount;
            decimal grvForeignAmount;
            decimal varianceHomeAmount;
            decimal varianceForeignAmount;
            decimal payableHomeAmount;
            decimal payableForeignAmount;

            // Foreign lines work in invoice currency and convert to home currency at the request's
            // exchange rate.
            if (request.IsForeign)
            {
                // The invoice is taken excluding tax, converted and rounded to two places.
                // Example: inclusive 115 with 15 tax at a rate of 18.5 gives 100 × 18.5 = 1850.00.
                var invoiceAmountHome = decimal.Round(
                    request.IsTaxInclusive
                        ? (request.InvoiceAmount -
                          request.TaxAmount) * request.ExchangeRate
                        : request.InvoiceAmount * request.ExchangeRate,
                    2);

                // The GRV home amount is converted without rounding. A unit price of 98 at 18.5
                // gives 1813.
                grvHomeAmount = unitPrice * request.ExchangeRate;
                grvForeignAmount = unitPrice;

                // The variance is the invoice excluding tax minus the received value, computed in
                // home currency and converted back unrounded. In the example, 1850 − 1813 = 37
                // home and 37 / 18.5 = 2 foreign.
                varianceHomeAmount = invoiceAmountHome - grvHomeAmount;
                varianceForeignAmount = varianceHomeAmount / request.ExchangeRate;

                // Payable carries the tax-inclusive line total; in the example that is 115 foreign
                // and 115 × 18.5 = 2127.5 home, unrounded.
                payableHomeAmount = invoiceLineTotal * request.ExchangeRate;
                payableForeignAmount = invoiceLineTotal;
            }
            else
            {
                // Home-currency lines have no conversion and leave every foreign amount at zero.
                var invoiceAmountHome =
                    request.IsTaxInclusive
                        ? request.InvoiceAmount - request.TaxAmount
                        : request.InvoiceAmount;

                grvHomeAmount = unitPrice;
                grvForeignAmount = 0M;

                // Example: an exclusive invoice of 100 against a received value of 98 gives a
                // variance of 2 on the debit side. At 95 received the variance is 5; at 103 it is
                // −3, which becomes a credit.
                varianceHomeAmount = invoiceAmountHome - unitPrice;
                varianceForeignAmount = 0M;

                payableHomeAmount = invoiceLineTotal;
                payableForeignAmount = 0M;
            }

            // A line that reaches this point always posts. Discount lines report no GRV entry and
            // carry a zero GRV amount. GRV and variance are debits when positive; payable is a
            // credit when positive.
            return new GrvInvoiceLinePostingResult
            {
                ShouldPost = true,
                HasGrvEntry = !request.IsDocumentDiscount,

                Grv = CreateJournalAmount(
                    grvHomeAmount,
                    grvForeignAmount,
                    false),

                Variance = CreateJournalAmount(
                    varianceHomeAmount,
                    varianceForeignAmount,
                    false),

                Payable = CreateJournalAmount(
                    payableHomeAmount,
                    payableForeignAmount,
                    true)
            };
        }

        /// <summary>
        /// Turns a signed amount into an unsigned amount plus a side flag. Only the home amount's
        /// sign picks the side; the foreign amount is stored as an absolute value too. Example: a
        /// variance of −3 with positiveAmountIsCredit false gives HomeAmount 3 and IsCredit true. A
        /// payable of 115 with the flag true gives IsCredit true. A zero home amount keeps the
        /// default side.
        /// </summary>
        private static GrvJournalAmount CreateJournalAmount(
            decimal signedHomeAmount,
            decimal signedForeignAmount,
            bool positiveAmountIsCredit)
        {
            return new GrvJournalAmount
            {
                HomeAmount = Math.Abs(signedHomeAmount),
                ForeignAmount = Math.Abs(signedForeignAmount),
                IsCredit = signedHomeAmount < 0
                    ? !positiveAmountIsCredit
                    : positiveAmountIsCredit
            };
        }

        /// <summary>
        /// Returns false without writing when any open line still has stock remaining. Otherwise it
        /// returns whatever the repository's clear attempt reports.
        /// </summary>
        public async Task<bool> TryClearGrvAsync(
            string documentId,
            CancellationToken cancellationToken = default)
        {
            if (string.IsNullOrWhiteSpace(documentId))
            {
                throw new ArgumentException("Document ID is required.", nameof(documentId));
            }

            // An empty list of open lines passes the check below, so a GRV with no open lines goes
            // straight to the clearing attempt.
            var openLines = await _repository.GetOpenGrvLinesAsync(
                documentId,
                cancellationToken).ConfigureAwait(false);

            // Only a positive remaining stock quantity blocks clearing; zero or negative
            // remainders do not.
            if (openLines.Any(x => x.StockQuantityRemaining > 0))
            {
                return false;
            }

            return await _repository.TrySetGrvClearedAsync(
                documentId,
                cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Passes straight through to the repository, with no filtering or validation here.
        /// </summary>
        public async Task<IEnumerable<string>> GetTermsPurchasesAsync(
            CancellationToken cancellationToken = default)
        {
            return await _repository.GetTermsPurchasesAsync(cancellationToken)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Only the vendor name is checked. The reference may be null or empty, and the integer is
        /// cast directly to APTransactionTypeEnum before the repository lookup.
        /// </summary>
        public async Task<IEnumerable<string>> GetDocumentsUsingReferenceAsync(
            int transactionType,
            string referenceNumber,
            string vendorName,
            CancellationToken cancellationToken = default)
        {
            if (string.IsNullOrWhiteSpace(vendorName))
            {
                throw new ArgumentException("VendorName is required.", nameof(vendorName));
            }

            return await _repository.GetDocumentsUsingReferenceAsync(
                (APTransactionTypeEnum)transactionType,
                referenceNumber,
                vendorName,
                cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns the same request object it received. The line preparation writes the document ID
        /// and tax object back onto its line items, so the caller sees those changes. Nothing is
        /// stored until the single save call at the end, and any exception before it leaves the
        /// repository untouched.
        /// </summary>
        public async Task<AddPurchaseOrderRequest> SavePurchaseOrderMobileAsync(
            AddPurchaseOrderRequest addPurchaseOrderRequest,
            CancellationToken cancellationToken = default)
        {
            ValidateSavePurchaseOrderMobileRequest(addPurchaseOrderRequest);

            // Only new documents are accepted. An existing purchase order ID, or a request flagged
            // as adjusting, is rejected before any rules run.
            if ((await _repository.PurchaseOrderExists(addPurchaseOrderRequest.PurchaseOrderDocID, cancellationToken)) || addPurchaseOrderRequest.IsAdjusting)
            {
                throw new ArgumentException("Adjustments are not allowed through mobile save.");
            }

            if (!addPurchaseOrderRequest.IsAdjusting)
            {
                // AP rules run before any header, line, tax or PDF work, so a rule failure costs
                // nothing but the rule and reference lookups.
                await ApplyAPRuleValidations(addPurchaseOrderRequest, cancellationToken);
            }

            // The header is built for every accepted request; it includes the company ShipTo text
            // and home or foreign totals.
            var purchaseOrderEntity = await PreparePurchaseOrderHeaderAsync(addPurchaseOrderRequest, cancellationToken);
            var purchaseOrderRequest = new PurchaseOrderSaveRequest();

            // Converting a requisition builds the full request. Each of the prepare calls below
            // returns an empty list rather than null when it finds nothing to record.
            if (addPurchaseOrderRequest.bitConvertingRQ)
            {
                // Prepare Purchase Order Lines
                var purchaseOrderLines = await PreparePurchaseOrderLinesAsync(
                    addPurchaseOrderRequest,
                    cancellationToken);

                // Prepare Purchase Order Line Model Projects
                var purchaseOrderLineProjList = PreparePurchaseOrderLineProjList(
                    addPurchaseOrderRequest);

                // Prepare Purchase Approval Tracking Record
                var poApprovalTrackingRecord = new PurchaseApprovalTrackingModel
                {
                    RequestDocumentId = addPurchaseOrderRequest.OrderRequisitionDocID,
                    PurchaseOrderDocumentId = addPurchaseOrderRequest.PurchaseOrderDocID,
                    Total = addPurchaseOrderRequest.Total,
                    Creator = addPurchaseOrderRequest.CreatorUsername,
                    Approver = addPurchaseOrderRequest.UserName,
                    ApprovalDate = DateTime.Now,
                    DocumentCreationDate = addPurchaseOrderRequest.JournalDate,
                    DeclineReason = "Approved"
                };

                // Prepare Purchase Order Dimensions
                var purchaseOrderDimensionsList = PreparePurchaseOrderDimensionsList(addPurchaseOrderRequest);

                // Prepare Authorize Tracking
                var authorizeTracking = await PreparePurchaseOrderAuthorizeTrackingAsync(
                    addPurchaseOrderRequest.PurchaseOrderDocID,
                    addPurchaseOrderRequest.AuthorizationTrackingList,
                    cancellationToken);

                // Prepare AutoCompleteFields
                var autoCompleteFields = PrepareAutoCompleteFields(addPurchaseOrderRequest);

                // Set purchaseOrderRequest
                purchaseOrderRequest.IsAdjusting = false;
                // Module 5 is set only on this path; the autocomplete records built above carry
                // their own module value, 1.
                purchaseOrderRequest.IsConvertingRQ = true;
                purchaseOrderRequest.RequisitionDocID = addPurchaseOrderRequest.OrderRequisitionDocID;
                purchaseOrderRequest.PurchaseApprovalTrackingRecord = poApprovalTrackingRecord;
                purchaseOrderRequest.PurchaseOrderHeader = purchaseOrderEntity;
                purchaseOrderRequest.PurchaseOrderLines = purchaseOrderLines;
                purchaseOrderRequest.PurchaseOrderLineProjList = purchaseOrderLineProjList;
                purchaseOrderRequest.PurchaseOrderDimenstionsList = purchaseOrderDimensionsList;
                purchaseOrderRequest.AuthorizeTracking = authorizeTracking;
                purchaseOrderRequest.AutoCompleteFields = autoCompleteFields;
                purchaseOrderRequest.NextPONumber = addPurchaseOrderRequest.NextPONumber;
                purchaseOrderRequest.NextRQNumber = addPurchaseOrderRequest.NextRQNumber;
                purchaseOrderRequest.Module = 5;
            }
            else if (!addPurchaseOrderRequest.IsAdjusting)
            {
                var purchaseOrderLines = await PreparePurchaseOrderLinesAsync(
                    addPurchaseOrderRequest,
                    cancellationToken);

                purchaseOrderRequest.IsAdjusting = false;
                purchaseOrderRequest.IsConvertingRQ = false;
                purchaseOrderRequest.PurchaseOrderHeader = purchaseOrderEntity;
                purchaseOrderRequest.PurchaseOrderLines = purchaseOrderLines;
                purchaseOrderRequest.NextPONumber = addPurchaseOrderRequest.NextPONumber;
                purchaseOrderRequest.NextRQNumber = addPurchaseOrderRequest.NextRQNumber;
                
            }

            // Prepare User Location
            if (addPurchaseOrderRequest.CurrentLocation is not null)
            {
                var userLoaction = new SaveUserLocation
                {
                    DocumentId = addPurchaseOrderRequest.CurrentLocation.DocumentId,
                    Latitude = addPurchaseOrderRequest.CurrentLocation.Latitude,
                    Longitude = addPurchaseOrderRequest.CurrentLocation.Longitude,
                    Email = addPurchaseOrderRequest.CurrentLocation.Email,
                    UserName = addPurchaseOrderRequest.CurrentLocation.UserName
                };
                
                purchaseOrderRequest.UserLocation = userLoaction;

            }

            // Each document entity yields one generated PDF. The entity's file is passed as the
            // signature, and the order's header and formatted totals are shared by all of them.
            if (addPurchaseOrderRequest.DocumentEntites is not null)
            {
                var attachmentRecords = new List<SaveDocumentAttachment>();

                // The counter is passed as the attachment number. It advances even when generation
                // returns null, so three entities with the second one failing give two records,
                // numbered 1 and 3.
                int attachmentCount = 0;
                foreach (var docItem in addPurchaseOrderRequest.DocumentEntites)
                {
                    var fileReportReq = new PurchaseOrderReportRequest
                    {
                        DocumentNumber = docItem.DocumentNumber,
                        VendorVAT = addPurchaseOrderRequest.VendorVAT,
                        Notes = addPurchaseOrderRequest.Notes,
                        SubTotalFormatted = addPurchaseOrderRequest.SubTotalFormatted,
                        DiscountFormatted = addPurchaseOrderRequest.DiscountFormatted,
                        VATFormatted = addPurchaseOrderRequest.VATFormatted,
                        TotalFormatted = addPurchaseOrderRequest.TotalFormatted,
                        BoughtFrom = addPurchaseOrderRequest.BoughtFrom,
                        ShipTo = addPurchaseOrderRequest.ShipTo,
                        JournalDate = addPurchaseOrderRequest.JournalDate,
                        Reference = addPurchaseOrderRequest.Reference,
                        RequiredDate = addPurchaseOrderRequest.RequiredDate,
                        VendorName = addPurchaseOrderRequest.VendorName,
                        Term = addPurchaseOrderRequest.Term,
                        IsVendorStockCodes = false,
                        Signature = docItem.File,
                        Latitude = docItem.Latitude,
                        Longitude = docItem.Longitude
                    };
                    attachmentCount++;

                    // Generation runs before the save, one awaited call per entity, in list order.
                    var response = await _purchasingDocumentReportService.GeneratePurchaseOrderPdfAsync(fileReportReq, attachmentCount, cancellationToken);

                    if (response is not null)
                    {
                        // The extension is taken from the generated file name and the size from
                        // the byte array length. Every record is marked unposted and not tied to
                        // an item line.
                        attachmentRecords.Add(new SaveDocumentAttachment
                        {
                            DocumentNumber = docItem.DocumentNumber,
                            FileName = response.FileName,
                            Extension = System.IO.Path.GetExtension(response.FileName),
                            File = response.File,
                            Type = "",
                            Modified = DateTime.Now,
                            Size = response.File.Length,
                            IsItemLine = false,
                            LineNo = 0,
                            IsPosted = false,
                            Longitude = docItem.Longitude,
                            Latitude = docItem.Latitude
                        });
                    }
                }

                // Assigned only when entities were supplied; if none were, DocumentAttachments
                // stays unset rather than empty.
                purchaseOrderRequest.DocumentAttachments = attachmentRecords;
            }

            // This is the only write in the mobile save; everything prepared above travels in this
            // one request.
            await _repository.SavePurchaseOrderDocAsync(purchaseOrderRequest, cancellationToken);

            return addPurchaseOrderRequest;
        }

        /// <summary>
        /// Rules are loaded on every call. A rule value of 2 turns a check on; any other value
        /// skips it.
        /// </summary>
        private async Task ApplyAPRuleValidations(
            AddPurchaseOrderRequest addPurchaseOrderRequest,
            CancellationToken cancellationToken)
        {
            if (addPurchaseOrderRequest == null)
                throw new ArgumentNullException(nameof(addPurchaseOrderRequest));

            var rule = await _repository
                .GetAPValidationOptionsAsync(cancellationToken);

            // A missing rule set aborts the save rather than skipping every rule.
            if (rule == null)
                throw new InvalidOperationException("Could not load business rules!");

            // -------- Rule 56: Reference Required --------
            if (string.IsNullOrEmpty(addPurchaseOrderRequest.Reference) && rule.APRefReq == 2)
            {
                throw new InvalidOperationException(
                    "Your System Administrator has determined that Reference Numbers cannot be left Blank. Please Add the appropriate Reference Number and try again.");
            }

            // -------- Rule 105: Department Required --------
            if (!addPurchaseOrderRequest.Department.HasValue && rule.PDepartmentReq == 2)
            {
                throw new InvalidOperationException(
                    "Your System Administrator has determined that Department cannot be left Blank. Please Select the appropriate Department and try again.");
            }

            // Runs only when there is a reference, the reuse check is on and the document is not a
            // requisition. A purchase invoice type is looked up among purchase invoices; any other
            // type, including purchase orders, is looked up as PurchaseReturns.
            if (!string.IsNullOrEmpty(addPurchaseOrderRequest.Reference)
                && rule.APRefChk == 2
                && addPurchaseOrderRequest.DocType != (int)APPurchaseTypeEnum.Requisition)
            {
                var transactionType = addPurchaseOrderRequest.DocType switch
                {
                    (int)APPurchaseTypeEnum.PurchaseInvoice => APTransactionTypeEnum.PurchaseInvoice,
                    _ => APTransactionTypeEnum.PurchaseReturns
                };

                var documentsUsed = await _repository.GetDocumentsUsingReferenceAsync(
                    transactionType,
                    addPurchaseOrderRequest.Reference,
                    addPurchaseOrderRequest.VendorName,
                    cancellationToken);

                if (documentsUsed != null && documentsUsed.Any())
                {
                    var builder = new StringBuilder();

                    // The document being saved is left out by a case-sensitive match on its ID.
                    // IDs are joined with a trailing space, so ["PO1", "PO7"] while saving PO1
                    // gives "PO7 " and throws; ["PO1"] alone gives an empty string and passes.
                    foreach (var doc in documentsUsed)
                    {
                        if (addPurchaseOrderRequest.PurchaseOrderDocID != doc)
                        {
                            builder.Append(doc);
                            builder.Append(" ");
                        }
                    }

                    var docString = Convert.ToString(builder);

                    if (!string.IsNullOrEmpty(docString))
                    {
                        throw new InvalidOperationException(
                            $"Your system administrator has determined that reference numbers cannot be used twice. This reference number also appears in: {docString}.");
                    }
                }
            }
        }

        /// <summary>
        /// Checks the request's own shape before any repository access. Doc ID and vendor name must
        /// be non-blank, and only purchase orders or requisitions pass.
        /// </summary>
        private static void ValidateSavePurchaseOrderMobileRequest(
            AddPurchaseOrderRequest request)
        {
            if (request is null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            if (string.IsNullOrWhiteSpace(request.PurchaseOrderDocID))
            {
                throw new ArgumentException("PurchaseOrderDocID is required.");
            }

            if (request.DocType != (int)APPurchaseTypeEnum.PurchaseOrder && request.DocType != (int)APPurchaseTypeEnum.Requisition)
            {
                throw new ArgumentException(
                    "Invalid document type. Only Purchase Orders and Requisitions can be processed.");
            }

            if (string.IsNullOrWhiteSpace(request.VendorName))
            {
                throw new ArgumentException("VendorName is required.");
            }

            // The next number for the document's own type must be non-zero; the other type's
            // number is not checked.
            if (request.DocType == (int)APPurchaseTypeEnum.PurchaseOrder && request.NextPONumber == 0)
            {
                throw new ArgumentException($"NextPONumber is required.");
            }

            if (request.DocType == (int)APPurchaseTypeEnum.Requisition && request.NextRQNumber == 0)
            {
                throw new ArgumentException("NextRQNumber is required.");
            }
        }

        /// <summary>
        /// Looks up tax only when the line has no tax object. It then fetches vendor tax names,
        /// then inventory tax names by part number, and asks the repository for a tax line, casting
        /// the result to clTaxLine. When a tax object is already present it returns null.
        /// </summary>
        private async Task<clTaxLine> PreparePurchaseOrderLineTax(object taxObject, string partNumber, string taxCode, decimal amt, decimal taxVal, string vendName,
            CancellationToken cancellationToken)
        {
            if (taxObject == null)
            {
                var vendorTaxName = await _vendorService.GetVendorTaxNamesAsync(vendName, cancellationToken);
                var inventoryTaxName = await _inventoryItemMaintenanceService.GetInventoryTaxNamesAsync(partNumber, cancellationToken);

                var tax = await _repository.GetPurchaseOrderLineTaxAsync(
                    taxObject,
                    partNumber,
                    taxCode,
                    amt,
                    vendorTaxName,
                    inventoryTaxName,
                    cancellationToken);

                return tax != null
                    ? (clTaxLine)tax
                    : null;
            }

            return null;
        }

        /// <summary>
        /// Copies the request onto a new header model. It then adds company ShipTo text and fills
        /// home and foreign totals according to IsForeign.
        /// </summary>
        private async Task<PurchaseOrderHeaderModel> PreparePurchaseOrderHeaderAsync(
            AddPurchaseOrderRequest addPurchaseOrderRequest,
            CancellationToken cancellationToken)
        {
            // Prepare Purchase Order Header
            var purchaseOrderEntity = new PurchaseOrderHeaderModel
            {
                OrdPDocId = addPurchaseOrderRequest.PurchaseOrderDocID,
                SystemDate = DateTime.Today,
                JournalDate = addPurchaseOrderRequest.JournalDate,
                Required = addPurchaseOrderRequest.RequiredDate,
                UserName = addPurchaseOrderRequest.UserName,
                VendName = addPurchaseOrderRequest.VendorName,
                Dept = addPurchaseOrderRequest.Department == 0 ? null : addPurchaseOrderRequest.Department,
                Term = addPurchaseOrderRequest.Term,
                Field1 = addPurchaseOrderRequest.Field1,
                Field2 = addPurchaseOrderRequest.Field2,
                Field3 = addPurchaseOrderRequest.Field3,
                Field4 = addPurchaseOrderRequest.Field4,
                Field5 = addPurchaseOrderRequest.Field5,
                Field6 = addPurchaseOrderRequest.Field6,
                Field7 = addPurchaseOrderRequest.Field7,
                Field8 = addPurchaseOrderRequest.Field8,
                Field9 = addPurchaseOrderRequest.Field9,
                Field10 = addPurchaseOrderRequest.Field10,
                Field11 = addPurchaseOrderRequest.Field11,
                Field12 = addPurchaseOrderRequest.Field12,
                Notes = addPurchaseOrderRequest.Notes,
                Printed = addPurchaseOrderRequest.IsPrinted,
                Emailed = addPurchaseOrderRequest.IsEmailed,
                Cleared = addPurchaseOrderRequest.IsCleared,
                SubFormated = addPurchaseOrderRequest.SubTotalFormatted,
                VatFormatted = addPurchaseOrderRequest.VATFormatted,
                TotFormatted = addPurchaseOrderRequest.TotalFormatted,
                DocType = addPurchaseOrderRequest.DocType,
                DiscPerc = addPurchaseOrderRequest.DiscountPercentage,
                DiscFormatted = addPurchaseOrderRequest.DiscountFormatted,
                OrdFQDocId = addPurchaseOrderRequest.OrderFQDocID,
                FqConvert = addPurchaseOrderRequest.IsFQConvert,
                BoughtFrom = addPurchaseOrderRequest.BoughtFrom,
                SoCopy = addPurchaseOrderRequest.IsSOCopy,
                SoCopyMulti = addPurchaseOrderRequest.IsSOCopyMulti,
                StatusTypeCode = addPurchaseOrderRequest.StatusTypeCode,
                Bookmark = addPurchaseOrderRequest.IsBookmark,
                AddInfo = addPurchaseOrderRequest.AdditionalInfo,
                Reference = addPurchaseOrderRequest.Reference,
                OrdRFQDocId = addPurchaseOrderRequest.OrderRFQDocID,
                Currency = addPurchaseOrderRequest.Currency,
                IsForeign = addPurchaseOrderRequest.IsForeign,
                Exchange = addPurchaseOrderRequest.ExchangeValue,
                NetItemWeight = addPurchaseOrderRequest.NetItemWeight,
                NetVolumetricWeight = addPurchaseOrderRequest.NetVolumetricWeight,
                RevisionNumber = addPurchaseOrderRequest.RevisionNumber,
                BuyerName = addPurchaseOrderRequest.BuyerName
            };
            // ShipTo joins the company name and address parts with single spaces; null parts
            // become empty text, leaving extra spaces. With no company details, ShipTo stays
            // unset.
            var companyDetail = await _companySetupService.GetCompanyDetailsAsync(cancellationToken);
            if (companyDetail != null)
            {
                purchaseOrderEntity.ShipTo = companyDetail.Name + " " + companyDetail.Street1 + " " + companyDetail.Street2 + " " + companyDetail.City + " " + companyDetail.Postal + " " + companyDetail.Country;
            }

            // Home-currency orders store the request totals as home amounts and zero every foreign
            // total.
            if (!addPurchaseOrderRequest.IsForeign)
            {
                purchaseOrderEntity.SubTotal = addPurchaseOrderRequest.SubTotal;
                purchaseOrderEntity.DiscAmt = addPurchaseOrderRequest.DiscountAmount;
                purchaseOrderEntity.Vat = addPurchaseOrderRequest.VAT;
                purchaseOrderEntity.Total = addPurchaseOrderRequest.Total;
                purchaseOrderEntity.SubTotalF = 0;
                purchaseOrderEntity.VatF = 0;
                purchaseOrderEntity.DiscAmtF = 0;
                purchaseOrderEntity.TotalF = 0;
            }
            else
            {
                // For foreign orders the request totals are in foreign currency. Each home figure
                // is multiplied by ExchangeValue and rounded to two places with midpoint to even,
                // so a subtotal of 100 at 18.5 gives 1850.00.
                purchaseOrderEntity.SubTotalF = addPurchaseOrderRequest.SubTotal;
                purchaseOrderEntity.VatF = addPurchaseOrderRequest.VAT;
                purchaseOrderEntity.DiscAmtF = addPurchaseOrderRequest.DiscountAmount;
                purchaseOrderEntity.TotalF = addPurchaseOrderRequest.Total;
                var homeSubtotal = Math.Round(addPurchaseOrderRequest.SubTotal * addPurchaseOrderRequest.ExchangeValue, 2);
                var homeDiscAmt = Math.Round(addPurchaseOrderRequest.DiscountAmount * addPurchaseOrderRequest.ExchangeValue, 2);
                var homeVat = Math.Round(addPurchaseOrderRequest.VAT * addPurchaseOrderRequest.ExchangeValue, 2);
                // The home total is built from the three rounded home amounts rather than by
                // converting the request total.
                var homeTotal = homeSubtotal + homeDiscAmt + homeVat;

                purchaseOrderEntity.SubTotal = homeSubtotal;
                purchaseOrderEntity.DiscAmt = homeDiscAmt;
                purchaseOrderEntity.Vat = homeVat;
                purchaseOrderEntity.Total = homeTotal;
            }
            return purchaseOrderEntity;
        }

        /// <summary>
        /// Produces one line model per request item, in request order. It also writes the document
        /// ID and the resolved tax object back onto each item.
        /// </summary>
        private async Task<List<PurchaseOrderLineModel>> PreparePurchaseOrderLinesAsync(
            AddPurchaseOrderRequest addPurchaseOrderRequest,
            CancellationToken cancellationToken)
        {
            var purchaseOrderLines = new List<PurchaseOrderLineModel>();

            foreach (var item in addPurchaseOrderRequest.PurchaseOrderDocDTList)
            {
                item.PurchaseOrderDocID = addPurchaseOrderRequest.PurchaseOrderDocID;
                decimal homeAmount = 0, foreignAmount = 0;
                PurchaseOrderLineModel purchaseOrderLine = new PurchaseOrderLineModel();

                // The item's tax object is replaced with the lookup result unless TaxNotSetup is
                // set. An item that arrived with a tax object therefore leaves with none, because
                // the helper returns null for it.
                NorreLio.Obberen.Common.Tax.clTaxLine taxObject =
                   await PreparePurchaseOrderLineTax(item.TaxObj, item.PartNumber, item.TaxCode, item.LineTotalExc,
                        item.LineTaxAmount, addPurchaseOrderRequest.VendorName, cancellationToken);

                item.TaxObj = taxObject != null && !item.TaxNotSetup ? taxObject : null;
                if (item.TaxObj != null)
                {
                    // With a tax object, the line's excluding-tax total comes from ReturnSubTotal
                    // and its tax from ReturnTotalTax; the local variable names do not match these
                    // roles.
                    homeAmount = ((NorreLio.Obberen.Common.Tax.clTaxLine)item.TaxObj).ReturnSubTotal();
                    foreignAmount = ((NorreLio.Obberen.Common.Tax.clTaxLine)item.TaxObj).ReturnTotalTax();
                }
                purchaseOrderLine.TaxObj = taxObject != null && !item.TaxNotSetup ? modTxFunctions.TaxObjectSerialize(taxObject) : null;
                purchaseOrderLine.BuyQty = item.BuyQty;
                purchaseOrderLine.BuyQtyRemain = item.BuyQtyRemain;
                purchaseOrderLine.BuyUnit = item.BuyUnit;
                purchaseOrderLine.Currency = addPurchaseOrderRequest.Currency;
                purchaseOrderLine.LineDiscAmt = item.DiscountAmount;
                purchaseOrderLine.LineDiscAmtF = item.DiscountAmountF;
                purchaseOrderLine.InvField1 = item.InvField1;
                purchaseOrderLine.InvField2 = item.InvField2;
                purchaseOrderLine.InvField3 = item.InvField3;
                purchaseOrderLine.InvField4 = item.InvField4;
                purchaseOrderLine.InvField5 = item.InvField5;
                purchaseOrderLine.InvField6 = item.InvField6;
                purchaseOrderLine.DiscountTax = item.IsDiscountTax;
                purchaseOrderLine.IsForeign = item.IsForeign;
                purchaseOrderLine.ItemWeight = item.ItemWeight;
                purchaseOrderLine.LineDiscPerc = item.LineDiscountPercentage;
                purchaseOrderLine.LineField1 = item.LineField1;
                purchaseOrderLine.LineField10 = item.LineField10;
                purchaseOrderLine.LineField11 = item.LineField11;
                purchaseOrderLine.LineField12 = item.LineField12;
                purchaseOrderLine.LineField2 = item.LineField2;
                purchaseOrderLine.LineField3 = item.LineField3;
                purchaseOrderLine.LineField4 = item.LineField4;
                purchaseOrderLine.LineField5 = item.LineField5;
                purchaseOrderLine.LineField6 = item.LineField6;
                purchaseOrderLine.LineField7 = item.LineField7;
                purchaseOrderLine.LineField8 = item.LineField8;
                purchaseOrderLine.LineField9 = item.LineField9;
                purchaseOrderLine.LineNo = item.LineNumber;
                purchaseOrderLine.Location = item.Location;
                purchaseOrderLine.OrdSODocId = item.OrderSODocID;
                purchaseOrderLine.PartDesc = item.PartDescription;
                // An empty or null extended description is stored as an empty string rather than
                // null.
                purchaseOrderLine.PartExtendedDesc = string.IsNullOrEmpty(item.PartExtendedDesc) ? "" : item.PartExtendedDesc;
                purchaseOrderLine.PartNumber = item.PartNumber;
                purchaseOrderLine.OrdPDocId = item.PurchaseOrderDocID;
                purchaseOrderLine.StockQty = item.StockQty;
                purchaseOrderLine.StockQtyRemain = item.StockQtyRemain;
                purchaseOrderLine.StockUnit = item.StockUnit;
                purchaseOrderLine.TaxCode = item.TaxCode;
                purchaseOrderLine.TransactionFieldId = item.TransactionFieldID;
                purchaseOrderLine.Type = item.Type;
                purchaseOrderLine.VolumetricWeight = item.VolumetricWeight;

                // Lines with a tax object, other than discount-tax lines, take their amounts from
                // it. Item and Buyouts types divide by buy quantity; every other type divides by
                // stock quantity.
                if (item.TaxObj != null && !item.IsDiscountTax)
                {
                    decimal info = 0;
                    if (item.Type == (int)InvItemTypeEnum.Item || item.Type == (int)InvItemTypeEnum.Buyouts)
                    {
                        info = item.BuyQty;
                    }
                    else
                    {
                        info = item.StockQty;
                    }
                    // Example: a subtotal of 100 over 3 units gives a unit price of 33.33.
                    decimal calcUnitPrice = Math.Round((homeAmount / info), 2);
                    if (!addPurchaseOrderRequest.IsForeign)
                    {
                        purchaseOrderLine.PriceEaExc = calcUnitPrice;
                        purchaseOrderLine.LineTotExc = homeAmount;
                        purchaseOrderLine.LineTaxAmt = foreignAmount;
                        purchaseOrderLine.EaIncTax = item.PriceEaExc;
                        purchaseOrderLine.TotIncTax = item.LineTotalExc;
                        purchaseOrderLine.PriceEaExcF = 0;
                        purchaseOrderLine.LineTotExcF = 0;
                        purchaseOrderLine.LineTaxAmtF = 0;
                        purchaseOrderLine.TotIncTaxF = 0;

                    }
                    else
                    {
                        // Foreign lines keep the tax-derived values as foreign amounts and store
                        // home amounts converted at ExchangeValue. Each is rounded to two places
                        // separately.
                        var hPriceEaExc = Math.Round(calcUnitPrice * addPurchaseOrderRequest.ExchangeValue, 2);
                        var hLineTotExc = Math.Round(homeAmount * addPurchaseOrderRequest.ExchangeValue, 2);
                        var hLineTaxAmt = Math.Round(foreignAmount * addPurchaseOrderRequest.ExchangeValue, 2);

                        purchaseOrderLine.PriceEaExc = hPriceEaExc;
                        purchaseOrderLine.LineTotExc = hLineTotExc;
                        purchaseOrderLine.LineTaxAmt = hLineTaxAmt;
                        purchaseOrderLine.EaIncTax = hPriceEaExc;
                        purchaseOrderLine.TotIncTax = hLineTotExc;
                        purchaseOrderLine.PriceEaExcF = calcUnitPrice;
                        purchaseOrderLine.LineTotExcF = homeAmount;
                        purchaseOrderLine.LineTaxAmtF = foreignAmount;
                        purchaseOrderLine.TotIncTaxF = item.LineTotalExc;
                        purchaseOrderLine.EaIncTaxF = item.PriceEaExc;
                    }
                }
                else
                {
                    if (!addPurchaseOrderRequest.IsForeign)
                    {
                        // Without a usable tax object, the request's own price, total and tax are
                        // stored, converted the same way for foreign orders.
                        purchaseOrderLine.PriceEaExc = item.PriceEaExc;
                        purchaseOrderLine.LineTotExc = item.LineTotalExc;
                        purchaseOrderLine.LineTaxAmt = item.LineTaxAmount;
                        purchaseOrderLine.EaIncTax = item.PriceEaExc;
                        purchaseOrderLine.TotIncTax = item.LineTotalExc;
                        purchaseOrderLine.PriceEaExcF = 0;
                        purchaseOrderLine.LineTotExcF = 0;
                        purchaseOrderLine.LineTaxAmtF = 0;
                        purchaseOrderLine.TotIncTaxF = 0;
                    }
                    else
                    {
                        var hPriceEaExc = Math.Round(item.PriceEaExc * addPurchaseOrderRequest.ExchangeValue, 2);
                        var hLineTotExc = Math.Round(item.LineTotalExc * addPurchaseOrderRequest.ExchangeValue, 2);
                        var hLineTaxAmt = Math.Round(item.LineTaxAmount * addPurchaseOrderRequest.ExchangeValue, 2);

                        purchaseOrderLine.PriceEaExc = hPriceEaExc;
                        purchaseOrderLine.LineTotExc = hLineTotExc;
                        purchaseOrderLine.LineTaxAmt = hLineTaxAmt;
                        purchaseOrderLine.EaIncTax = hPriceEaExc;
                        purchaseOrderLine.TotIncTax = hLineTotExc;
                        purchaseOrderLine.PriceEaExcF = item.PriceEaExc;
                        purchaseOrderLine.LineTotExcF = item.LineTotalExc;
                        purchaseOrderLine.LineTaxAmtF = item.LineTaxAmount;
                        purchaseOrderLine.TotIncTaxF = item.LineTotalExc;
                        purchaseOrderLine.EaIncTaxF = item.PriceEaExc;
                    }

                }
                // Runs last and overwrites the discount set earlier. Home orders keep the request
                // amount. Foreign orders store it as the foreign discount plus a converted,
                // rounded home discount.
                if (!addPurchaseOrderRequest.IsForeign)
                {
                    purchaseOrderLine.LineDiscAmt = item.DiscountAmount;
                }
                else
                {
                    var hLineDiscAmt = Math.Round(item.DiscountAmount * addPurchaseOrderRequest.ExchangeValue, 2);

                    purchaseOrderLine.LineDiscAmt = hLineDiscAmt;
                    purchaseOrderLine.LineDiscAmtF = item.DiscountAmount;              
                }
                purchaseOrderLines.Add(purchaseOrderLine);

            }

            return purchaseOrderLines;
        }

        /// <summary>
        /// Numbers lines by their position in the request list, starting at 1. The position counts
        /// lines without a project too, so with three lines and a project only on the second, one
        /// record with LineNumber 2 is produced.
        /// </summary>
        private List<PurchaseOrderLineProjModel> PreparePurchaseOrderLineProjList(
            AddPurchaseOrderRequest addPurchaseOrderRequest)
        {
            var purchaseOrderLinesProjList = new List<PurchaseOrderLineProjModel>();
            int itemIndex = 1;

            foreach (var item in addPurchaseOrderRequest.PurchaseOrderDocDTList)
            {
                if (!string.IsNullOrEmpty(item.ProjNumber))
                {
                    var poLineProject = new PurchaseOrderLineProjModel
                    {
                        OrderDocumentID = addPurchaseOrderRequest.PurchaseOrderDocID,
                        LineNumber = itemIndex,
                        ProjectNumber = item.ProjNumber,
                        Stage = item.Stage
                    };

                    purchaseOrderLinesProjList.Add(poLineProject);
                }
                itemIndex += 1;
            }

            return purchaseOrderLinesProjList;
        }

        /// <summary>
        /// Produces one dimension record per profile item across all dimension groups, stamped with
        /// the purchase order ID. The profile item's LineNo fills both the document and dimension
        /// line numbers. A null dimension list gives an empty result.
        /// </summary>
        private List<PurchaseInvoiceDimensionModel> PreparePurchaseOrderDimensionsList(
            AddPurchaseOrderRequest addPurchaseOrderRequest)
        {
            var purchaseOrderDimensionsList = new List<PurchaseInvoiceDimensionModel>();

            if (addPurchaseOrderRequest.DimensionsList != null)
            {
                foreach (var item in addPurchaseOrderRequest.DimensionsList)
                {
                    foreach (var lineItem in item.ProfileItems)
                    {
                        var poDimension = new PurchaseInvoiceDimensionModel();

                        for (int i = 0; i < addPurchaseOrderRequest.DimensionsList.Count; i++)
                        {
                            item.DocGUID = addPurchaseOrderRequest.DimensionsList.ElementAt(i).DocGUID;
                        }

                        poDimension.InvoiceDocumentId = addPurchaseOrderRequest.PurchaseOrderDocID;
                        poDimension.DocumentLineNumber = lineItem.LineNo;
                        poDimension.DimensionLineNumber = lineItem.LineNo;
                        poDimension.DimensionColumnNumber = lineItem.ColNo;
                        poDimension.Value = lineItem.Value;
                        poDimension.DimensionColumnHeading = lineItem.ColHeading;
                        poDimension.Visible = lineItem.Visible;
                        poDimension.AllowEditing = lineItem.AllowEditing;

                        purchaseOrderDimensionsList.Add(poDimension);
                    }
                }
            }

            return purchaseOrderDimensionsList;
        }

        /// <summary>
        /// Produces one record per DTO, stamped with the document ID and the current local time.
        /// UserName and AuthUserName both take the DTO's AuthUserName. A null or empty list gives
        /// an empty result.
        /// </summary>
        private async Task<List<AuthorizeTrackingModel>> PreparePurchaseOrderAuthorizeTrackingAsync(string documentId, List<MELRONIX.Application.DTOs.Requests.Common.AuthorizeTracking.AuthorizeTrackingDto> authorizeTrackingList,
            CancellationToken cancellationToken)
        {
            var authorizeTracking = new List<AuthorizeTrackingModel>();

            if (authorizeTrackingList != null && authorizeTrackingList.Count > 0)
            {
                foreach (var item in authorizeTrackingList)
                {
                    authorizeTracking.Add(new AuthorizeTrackingModel
                    {
                        DocId = documentId,
                        SystemDate = DateTime.Now,
                        DocType = item.DocType,
                        IsAdjust = item.IsAdjust,
                        AuthUserName = item.AuthUserName,
                        UserName = item.AuthUserName,
                        ChangeType = item.ChangeType,
                        AuthReasonCode = item.ReasonCode,
                        PartNumber = item.PartNumber,
                        OverdueValue = item.OverdueValue,
                        TranValue = item.TransactionValue,
                        CustomerName = item.CustomerName
                    });
                }
            }

            return authorizeTracking;
        }

        /// <summary>
        /// Always returns twelve entries, fields 1 to 12 under module 1, one per header field, even
        /// when a field's value is null or empty.
        /// </summary>
        private List<AutoCompleteModel> PrepareAutoCompleteFields(
            AddPurchaseOrderRequest addPurchaseOrderRequest)
        {
            return new List<AutoCompleteModel>
            {
                new AutoCompleteModel { Field = 1, Module = 1, Value = addPurchaseOrderRequest.Field1 },
                new AutoCompleteModel { Field = 2, Module = 1, Value = addPurchaseOrderRequest.Field2 },
                new AutoCompleteModel { Field = 3, Module = 1, Value = addPurchaseOrderRequest.Field3 },
                new AutoCompleteModel { Field = 4, Module = 1, Value = addPurchaseOrderRequest.Field4 },
                new AutoCompleteModel { Field = 5, Module = 1, Value = addPurchaseOrderRequest.Field5 },
                new AutoCompleteModel { Field = 6, Module = 1, Value = addPurchaseOrderRequest.Field6 },
                new AutoCompleteModel { Field = 7, Module = 1, Value = addPurchaseOrderRequest.Field7 },
                new AutoCompleteModel { Field = 8, Module = 1, Value = addPurchaseOrderRequest.Field8 },
                new AutoCompleteModel { Field = 9, Module = 1, Value = addPurchaseOrderRequest.Field9 },
                new AutoCompleteModel { Field = 10, Module = 1, Value = addPurchaseOrderRequest.Field10 },
                new AutoCompleteModel { Field = 11, Module = 1, Value = addPurchaseOrderRequest.Field11 },
                new AutoCompleteModel { Field = 12, Module = 1, Value = addPurchaseOrderRequest.Field12 }
            };
        }
    }
}
