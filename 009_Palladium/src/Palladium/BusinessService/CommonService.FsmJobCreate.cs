/*
 * Turns an FSM job's service items into a new workshop process document, made of one header row
 * and one line row per item, and supplies the helpers for mapping, tax, text and errors that this
 * work uses. CreateWorkshopJobForFsm filters the items and resolves the customer, part numbers,
 * tax codes and inventory rows. It then builds the lines, claims the next free PJB number, and
 * inserts everything and advances the job counter inside one TransactionScope. Each failure is
 * raised through the CreateFsmWorkshopSync* factories, which trace the coded message before
 * returning the exception for the caller to throw. UpsertJobSyncLink separately records which
 * process document belongs to an FSM job id.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.Data;
using System.Linq;
using System.Transactions;
using System.Web;
using System.Web.Hosting;
using System.Xml.Serialization;
using System.Diagnostics;
using Newtonsoft.Json;
using Palladium.Model;
using NorreLio.Obberen.Common;
using NorreLio.Obberen.Common.Tax;
using Palladium.Model.Zaltetro;
using Palladium.Model.Zaltetro.Quotes;

namespace Palladium.BusinessService
{
    public partial class CommonService : BaseService
    {
        private string CreateWorkshopJobForFsm(GetJobByIdJobResponseDto job)
        {
            // Null items are dropped silently. Items whose ServiceTemplateId is exactly 0 are
            // dropped with a trace. Items with no ServiceTemplateId are kept.
            var meaningfulItems = new List<ZaltetroJobServiceItemDTO>();
            foreach (var item in job?.ServiceItems ?? Enumerable.Empty<ZaltetroJobServiceItemDTO>())
            {
                if (item == null)
                {
                    continue;
                }

                if (item.ServiceTemplateId.HasValue && item.ServiceTemplateId.Value == 0)
                {
                    TraceFsmWorkshopSyncError(
                        "FSMCJ002",
                        $"FSM job service item skipped because ServiceTemplateId is 0. ZaltetroJobId={(job != null ? job.Id : 0)} JobNumber={(job != null ? job.JobNumber : 0)} ServiceItemId={item.ServiceItemId} ProductCode={item.ProductCode}");
                    continue;
                }

                meaningfulItems.Add(item);
            }

            // A null job yields no items and fails here, so every later dereference of job runs
            // with a non-null job.
            if (meaningfulItems.Count == 0)
            {
                throw CreateFsmWorkshopSyncInvalidOperation(
                    "FSMCJ002",
                    $"FSM job {(job != null ? job.JobNumber : 0)} does not contain any line items to create in M&A.");
            }

            // Complete is called only after Save succeeds, so any exception thrown inside this
            // block leaves the scope uncompleted, and disposing it aborts the transaction.
            using (TransactionScope scope = CreateWorkshopTransactionScope())
            {
                tblZaltetroCustomerSync customerSync = _dBContext.Repository<tblZaltetroCustomerSync>()
                    .Table()
                    .AsNoTracking()
                    .FirstOrDefault(x => x.ZaltetroId == job.GroupId);

                if (customerSync == null)
                {
                    throw CreateFsmWorkshopSyncInvalidOperation("FSMCJ002", "No M&A customer was found for the FSM customer.");
                }

                tblCustomer customer = _dBContext.Repository<tblCustomer>()
                    .Table()
                    .AsNoTracking()
                    .FirstOrDefault(x => x.uID == customerSync.PalladiumId);

                if (customer == null)
                {
                    throw CreateFsmWorkshopSyncInvalidOperation("FSMCJ002", $"M&A customer could not link to FSM customer {job.ClientName}");
                }

                // Only positive product ids are looked up. Items with ProductId <= 0 fall back to
                // their ProductCode in ResolvePalladiumPartNumber.
                List<int> zaltetroProductIds = meaningfulItems
                    .Where(x => x.ProductId > 0)
                    .Select(x => x.ProductId)
                    .Distinct()
                    .ToList();

                // Each ZaltetroProductId must have a single mapping row; a duplicate makes
                // ToDictionary throw.
                Dictionary<int, string> partNumberLookup = _dBContext.Repository<tblZaltetroProducts>()
                    .Table()
                    .AsNoTracking()
                    .Where(x => zaltetroProductIds.Contains(x.ZaltetroProductId))
                    .ToDictionary(x => x.ZaltetroProductId, x => x.ObberenPartNumberId);

                // Tax codes are resolved once per distinct TaxRateId, and missing mappings surface
                // later as FSMCJ007 from ResolvePalladiumTaxCode.
                Dictionary<int, string> taxCodeLookup = BuildPalladiumTaxCodeLookup(meaningfulItems);

                // Blank part numbers are dropped from the inventory query only. The line loop
                // still throws for them at the IsNullOrWhiteSpace check.
                List<string> partNumbers = meaningfulItems
                    .Select(x => ResolvePalladiumPartNumber(x, partNumberLookup))
                    .Where(x => !string.IsNullOrWhiteSpace(x))
                    .Distinct(StringComparer.OrdinalIgnoreCase)
                    .ToList();

                // A null default location becomes an empty string, so every line gets a non-null
                // Location.
                string defaultLocationName = GetDefaultInventoryLocationName() ?? string.Empty;

                // The database filter is followed by a case-insensitive dictionary, so two
                // inventory rows whose part numbers differ only in case would make ToDictionary
                // throw.
                Dictionary<string, tblInv> inventoryLookup = _dBContext.Repository<tblInv>()
                    .Table()
                    .AsNoTracking()
                    .Where(x => partNumbers.Contains(x.strPartNumber))
                    .ToList()
                    .ToDictionary(x => x.strPartNumber, StringComparer.OrdinalIgnoreCase);

                // Line numbers start at 1 and follow the order of meaningfulItems. Every line and
                // the header share one timestamp.
                List<tblWSProcessDocDT> lines = new List<tblWSProcessDocDT>();
                int lineNo = 1;
                DateTime now = DateTime.Now;

                foreach (ZaltetroJobServiceItemDTO item in meaningfulItems)
                {
                    string partNumber = ResolvePalladiumPartNumber(item, partNumberLookup);
                    if (string.IsNullOrWhiteSpace(partNumber))
                    {
                        throw CreateFsmWorkshopSyncInvalidOperation("FSMCJ002", $"FSM job {job.Id} contains a line that is not linked to an M&A part.");
                    }

                    if (!inventoryLookup.TryGetValue(partNumber, out tblInv inventory))
                    {
                        throw CreateFsmWorkshopSyncInvalidOperation("FSMCJ002", $"M&A inventory item {partNumber} could not be found while creating FSM job {job.Id}.");
                    }

                    // Quantity comes from a double and passes through RoundQuantity, so the stored
                    // quantity and the per-unit prices below use the same rounded value.
                    decimal quantity = RoundQuantity(Convert.ToDecimal(item.Quantity));
                    decimal lineTotalInc;
                    // The sell total is unit sell times quantity and is treated as tax-inclusive.
                    // The exclusive and tax amounts are derived from it next.
                    if (!TryGetFsmSellLineTotal(item, out lineTotalInc))
                    {
                        throw CreateFsmWorkshopSyncInvalidOperation(
                            "FSMCJ002",
                            $"FSM line {DescribeFsmServiceItem(item)} on job {job.Id} contains an invalid sell value and cannot be imported into M&A.");
                    }

                    decimal buyUnitCost;
                    if (!TryGetFsmBuyUnitCost(item, out buyUnitCost))
                    {
                        throw CreateFsmWorkshopSyncInvalidOperation(
                            "FSMCJ002",
                            $"FSM line {DescribeFsmServiceItem(item)} on job {job.Id} contains an invalid cost value and cannot be imported into M&A.");
                    }

                    string taxCode = ResolvePalladiumTaxCode(item, taxCodeLookup);
                    // CalculateWorkshopTaxAmounts splits the inclusive total into exclusive, tax
                    // and inclusive amounts, plus the amount used for the tax object below.
                    CalculateWorkshopTaxAmounts(partNumber, customer.strCustName, taxCode, lineTotalInc, out decimal lineTotExc, out decimal lineTaxAmt, out decimal lineTotInc, out decimal taxLineAmount);

                    // A zero quantity gives unit prices of 0 instead of dividing by zero.
                    // Otherwise a line total of 115 with quantity 2 gives 57.5 before
                    // RoundQuantity.
                    decimal priceEaInc = quantity == decimal.Zero ? 0m : RoundQuantity(lineTotInc / quantity);
                    decimal priceEaExc = quantity == decimal.Zero ? 0m : RoundQuantity(lineTotExc / quantity);

                    // The tax object is serialized into TaxObj only when one was produced.
                    // Otherwise TaxObj stays null.
                    NorreLio.Obberen.Common.Tax.clTaxLine taxObject = TryPopulateWorkshopTaxObject(null, partNumber, taxCode, taxLineAmount, null, customer.strCustName);

                    // ProcessDocID is left empty here because the document number is only known
                    // after numbering. The loop after numbering fills it in for every line.
                    lines.Add(new tblWSProcessDocDT
                    {
                        ProcessDocID = string.Empty,
                        LineNo = lineNo++,
                        PartNumber = partNumber,
                        Location = defaultLocationName,
                        PartDesc = TrimToLength(!string.IsNullOrWhiteSpace(item.Description) ? item.Description : inventory.strDesc, 500),
                        QuotedQty = quantity,
                        JobQty = quantity,
                        Unit = !string.IsNullOrWhiteSpace(inventory.strSellUnit) ? inventory.strSellUnit : "Each",
                        ItemType = inventory.intType,
                        TaxCode = taxCode,
                        Currency = "ZAR",
                        IsForeign = false,
                        LineDiscPerc = 0m,
                        LineDiscAmt = 0m,
                        LineDiscAmtF = 0m,
                        IsDiscountTax = false,
                        StockQty = 0m,
                        StockUnit = !string.IsNullOrWhiteSpace(inventory.strSellStockUnit) ? inventory.strSellStockUnit : inventory.strStockUnit,
                        StockQtyRemain = 0m,
                        PriceEaExc = priceEaExc,
                        LineTotExc = lineTotExc,
                        LineTaxAmt = lineTaxAmt,
                        PriceEaInc = priceEaInc,
                        LineTotInc = lineTotInc,
                        PriceEaExcF = 0m,
                        LineTotExcF = 0m,
                        LineTaxAmtF = 0m,
                        EaIncTaxF = 0m,
                        TotIncTaxF = 0m,
                        CreatedDate = now,
                        UpdatedDate = now,
                        CreatedBy = "FSM",
                        UpdatedBy = "FSM",
                        IsDelCost = false,
                        BillingMethod = 0,
                        QtyRemaining = quantity,
                        TaxObj = taxObject == null ? null : modTxFunctions.TaxObjectSerialize(taxObject),
                        SalesName = string.Empty,
                        PartExtendedDesc = inventory.strAddInfo ?? string.Empty,
                        BuyoutCost = buyUnitCost,
                        ItemWeight = 0m,
                        VolumetricWeight = 0m,
                        TransactionFieldID = Guid.NewGuid()
                    });
                }

                // Reads lngPJBNumber from the first row of tblLastIDs. An empty table yields null,
                // which is rejected below.
                long? currentLastId = _dBContext.Repository<tblLastID>()
                    .Table()
                    .AsNoTracking()
                    .Select(x => (long?)x.lngPJBNumber)
                    .FirstOrDefault();

                if (!currentLastId.HasValue)
                {
                    throw CreateFsmWorkshopSyncInvalidOperation("FSMCJ002", "tblLastIDs does not contain a row for process job numbering.");
                }

                // Numbering starts at the stored value plus one and skips any number already used
                // by an existing job. For example, a stored 41 tries PJB-000000042, then
                // PJB-000000043 if 42 exists.
                long nextProcessJobNumber = currentLastId.Value + 1L;
                string processDocId = BuildProcessJobNumber(nextProcessJobNumber);
                while (WorkshopJobExists(processDocId))
                {
                    nextProcessJobNumber++;
                    processDocId = BuildProcessJobNumber(nextProcessJobNumber);
                }

                foreach (tblWSProcessDocDT line in lines)
                {
                    line.ProcessDocID = processDocId;
                }

                string customerDetails = BuildCustomerDetails(customer);

                // Totals per ItemType 1, 4, 11 and 5 come from SumLineTotalsByType. SubTotal and
                // Total are the rounded sums of the lines' exclusive and inclusive totals.
                var header = new tblWSProcessDoc
                {
                    ProcessDocID = processDocId,
                    ServiceableItemCode = string.Empty,
                    OwnerCode = customer.strCustName,
                    CustomerCode = customer.strCustName,
                    CustomerDetails = customerDetails,
                    SystemDate = now,
                    DocumentDate = now,
                    RequiredDate = now,
                    ReferenceNumber = TrimToLength($"FSM-{job.JobNumber}", 50),
                    AddInfo = TrimToLength("FSM Sync", 50),
                    Technician = string.Empty,
                    SalesName = string.Empty,
                    Dept = customer.intDept,
                    DocType = 2,
                    InventoryTotal = SumLineTotalsByType(lines, 1, false),
                    LabourTotal = SumLineTotalsByType(lines, 4, false),
                    BuyOutsTotal = SumLineTotalsByType(lines, 11, false),
                    RecoveryTotal = SumLineTotalsByType(lines, 5, false),
                    InventoryTotalF = 0m,
                    LabourTotalF = 0m,
                    BuyOutsTotalF = 0m,
                    RecoveryTotalF = 0m,
                    Term = customer.strTerm ?? string.Empty,
                    SubTotal = RoundCurrency(lines.Sum(x => x.LineTotExc)),
                    VAT = 0m,
                    Total = RoundCurrency(lines.Sum(x => x.LineTotInc)),
                    IsForeign = false,
                    SubTotalF = 0m,
                    VATF = 0m,
                    TotalF = 0m,
                    IsFromQuote = false,
                    QuoteDocID = null,
                    Notes = TrimToLength($"Created from FSM job {job.Id}", 50),
                    Printed = false,
                    Emailed = false,
                    Cleared = false,
                    Currency = "ZAR",
                    DiscPerc = 0m,
                    DiscAmt = 0m,
                    DiscAmtF = 0m,
                    RevisionNumber = 0,
                    Exchange = null,
                    SubFormated = RoundCurrency(lines.Sum(x => x.LineTotExc)).ToString("0.00"),
                    VATFormatted = "0.00",
                    TotFormatted = RoundCurrency(lines.Sum(x => x.LineTotInc)).ToString("0.00"),
                    DiscFormatted = "0.00",
                    CreatedDate = now,
                    UpdatedDate = now,
                    CreatedBy = "FSM",
                    UpdatedBy = "FSM",
                    SOReasonCode = string.Empty,
                    DelMethodCode = string.Empty,
                    TotalWeight = 0m,
                    TotalVolWeight = 0m,
                    DeliveryCost = 0m,
                    DeliveryCostF = 0m,
                    DeliveryCostFormatted = string.Empty,
                    JobStatusType = 2,
                    StatusTypeCode = null,
                    VATNo = customer.strVAT ?? string.Empty,
                    ShipTo = customerDetails
                };

                // ApplyWorkshopHeaderFromFsm overwrites DocumentDate, RequiredDate,
                // ReferenceNumber, AddInfo and Notes from the job, replacing the initializer
                // values, and its return value is not used here.
                ApplyWorkshopHeaderFromFsm(header, job);
                RecalculateWorkshopHeaderTotals(header, lines);
                SanitizeWorkshopHeaderForSave(header);
                // The header and lines are only queued here. They reach the database at Save,
                // after the counter update below.
                _dBContext.Repository<tblWSProcessDoc>().Insert(header);
                foreach (tblWSProcessDocDT line in lines)
                {
                    _dBContext.Repository<tblWSProcessDocDT>().Insert(line);
                }

                // The WHERE clause only ever raises the counter, so a value already pushed higher
                // by another writer is left unchanged.
                _dBContext.ExecuteWithStoreProc(
                    "UPDATE tblLastIDs SET lngPJBNumber = @p0 WHERE lngPJBNumber < @p0",
                    new object[] { nextProcessJobNumber });

                // Entity validation errors are rewrapped as FSMCJ002 with the details from
                // FormatEntityValidationErrors and the original as inner exception. Other
                // exceptions propagate as thrown.
                try
                {
                    _dBContext.Save();
                }
                catch (DbEntityValidationException ex)
                {
                    string detailedMessage = FormatEntityValidationErrors(ex);
                    throw CreateFsmWorkshopSyncInvalidOperation("FSMCJ002",
                        $"Failed to save M&A workshop job {processDocId}. {detailedMessage}",
                        ex);
                }

                scope.Complete();
                return processDocId;
            }
        }

        /// <summary>
        /// Inserts or updates the one link row for an FSM job id, then saves at once.
        /// </summary>
        private void UpsertJobSyncLink(int zaltetroJobId, string processDocId)
        {
            if (string.IsNullOrWhiteSpace(processDocId))
            {
                throw new ArgumentException("Process document id is required.", nameof(processDocId));
            }

            // This query is tracked, so changing ProcessDocID on an existing row is persisted by
            // Save. That row's IsReversed flag is left as it was.
            tblJobSync jobSync = _dBContext.Repository<tblJobSync>()
                .Table()
                .FirstOrDefault(x => x.ZaltetroId == zaltetroJobId);

            if (jobSync == null)
            {
                _dBContext.Repository<tblJobSync>().Insert(new tblJobSync
                {
                    Id = Guid.NewGuid(),
                    ZaltetroId = zaltetroJobId,
                    ProcessDocID = processDocId,
                    IsReversed = false
                });
            }
            else
            {
                jobSync.ProcessDocID = processDocId;
            }

            _dBContext.Save();
        }

        /// <summary>
        /// Pads the number to at least nine digits, so 1234 becomes PJB-000001234. Numbers with
        /// more than nine digits are not truncated.
        /// </summary>
        private static string BuildProcessJobNumber(long nextProcessJobNumber)
        {
            return $"PJB-{nextProcessJobNumber.ToString().PadLeft(9, '0')}";
        }

        /// <summary>
        /// Builds a multi-line address block in which blank parts are skipped and kept parts are
        /// trimmed. City, province and postal code are joined on one line with ", ", so a blank
        /// province gives "city, postal". With no parts at all, it falls back to the customer name,
        /// or to an empty string.
        /// </summary>
        private static string BuildCustomerDetails(tblCustomer customer)
        {
            if (customer == null)
            {
                return string.Empty;
            }

            var lines = new List<string>();
            if (!string.IsNullOrWhiteSpace(customer.strCustDesc))
            {
                lines.Add(customer.strCustDesc.Trim());
            }
            if (!string.IsNullOrWhiteSpace(customer.strStreet1))
            {
                lines.Add(customer.strStreet1.Trim());
            }
            if (!string.IsNullOrWhiteSpace(customer.strStreet2))
            {
                lines.Add(customer.strStreet2.Trim());
            }

            string cityLine = string.Join(", ", new[] { customer.strCity, customer.strProvince, customer.strPostal }
                .Where(x => !string.IsNullOrWhiteSpace(x))
                .Select(x => x.Trim()));
            if (!string.IsNullOrWhiteSpace(cityLine))
            {
                lines.Add(cityLine);
            }
            if (!string.IsNullOrWhiteSpace(customer.strCountry))
            {
                lines.Add(customer.strCountry.Trim());
            }

            return lines.Count == 0 ? customer.strCustName ?? string.Empty : string.Join(Environment.NewLine, lines);
        }

        /// <summary>
        /// Returns an empty string for null and keeps surrounding whitespace. Only strings longer
        /// than maxLength are cut.
        /// </summary>
        private static string TrimToLength(string value, int maxLength)
        {
            if (string.IsNullOrEmpty(value) || value.Length <= maxLength)
            {
                return value ?? string.Empty;
            }

            return value.Substring(0, maxLength);
        }

        /// <summary>
        /// Unlike TrimToLength, blank input returns null and the value is trimmed before cutting,
        /// so "  ab  " becomes "ab".
        /// </summary>
        private static string TrimNullableToLength(string value, int maxLength)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            value = value.Trim();
            return value.Length <= maxLength ? value : value.Substring(0, maxLength);
        }

        /// <summary>
        /// Copies the job's dates, reference, name and notes onto the header. It returns true only
        /// if at least one of these five fields differed before the copy. UpdatedDate and UpdatedBy
        /// are set in every case.
        /// </summary>
        private bool ApplyWorkshopHeaderFromFsm(tblWSProcessDoc header, GetJobByIdJobResponseDto job)
        {
            if (header == null || job == null)
            {
                return false;
            }

            bool headerMetadataChanged = false;
            var now = DateTime.Now;
            // A missing created date keeps the header's current date. A missing due date falls
            // back to the document date.
            DateTime documentDate = job.DateCreated ?? header.DocumentDate;
            DateTime requiredDate = job.DueDate ?? documentDate;
            string referenceNumber = ResolveWorkshopReferenceNumber(header, job);
            string addInfo = TrimToLength(
                !string.IsNullOrWhiteSpace(job.JobName) ? job.JobName :
                !string.IsNullOrWhiteSpace(job.ClientName) ? job.ClientName : "FSM Sync",
                50);
            // Notes are passed through WrapPlainTextAsNotesHtml and are not cut to a length.
            // Without job notes, the text used is "FSM job {Id}".
            string notes = WrapPlainTextAsNotesHtml(!string.IsNullOrWhiteSpace(job.Notes) ? job.Notes : $"FSM job {job.Id}");

            if (header.DocumentDate != documentDate ||
                header.RequiredDate != requiredDate ||
                !string.Equals(header.ReferenceNumber ?? string.Empty, referenceNumber ?? string.Empty, StringComparison.Ordinal) ||
                !string.Equals(header.AddInfo ?? string.Empty, addInfo ?? string.Empty, StringComparison.Ordinal) ||
                !string.Equals(header.Notes ?? string.Empty, notes ?? string.Empty, StringComparison.Ordinal))
            {
                headerMetadataChanged = true;
            }

            header.DocumentDate = documentDate;
            header.RequiredDate = requiredDate;
            header.ReferenceNumber = referenceNumber;
            header.AddInfo = addInfo;
            header.Notes = notes;
            header.UpdatedDate = now;
            header.UpdatedBy = "FSM";
            return headerMetadataChanged;
        }

        /// <summary>
        /// Uses the client purchase order number when it is present, otherwise "FSM-" plus the job
        /// number, cut to 50 characters.
        /// </summary>
        private string ResolveWorkshopReferenceNumber(tblWSProcessDoc header, GetJobByIdJobResponseDto job)
        {
            return TrimToLength(
                !string.IsNullOrWhiteSpace(job.ClientPurchaseOrderNumber) ? job.ClientPurchaseOrderNumber : $"FSM-{job.JobNumber}",
                50);
        }

        /// <summary>
        /// Picks the first non-zero quantity from JobQty, then QuotedQty, and finally returns
        /// QtyRemaining even when that is zero.
        /// </summary>
        private static decimal GetDocumentQuantity(tblWSProcessDocDT line)
        {
            if (line.JobQty != 0)
            {
                return line.JobQty;
            }
            if (line.QuotedQty != 0)
            {
                return line.QuotedQty;
            }
            return line.QtyRemaining;
        }

        /// <summary>
        /// True only for ItemType 1 or 11.
        /// </summary>
        private static bool RequiresInventoryUpdate(tblWSProcessDocDT line)
        {
            return line.ItemType == 1 || line.ItemType == 11;
        }

        /// <summary>
        /// Gives stock units per document unit. For example, StockQty 12 over a current quantity of
        /// 2 gives 6. If either value is zero the factor is 1.
        /// </summary>
        private static decimal GetStockFactor(tblWSProcessDocDT line, decimal currentQty)
        {
            return currentQty != 0 && line.StockQty != 0 ? line.StockQty / currentQty : 1m;
        }

        /// <summary>
        /// The mapped part number wins only when ProductId is positive and its mapping is
        /// non-blank. Otherwise ProductCode is used, and null becomes an empty string.
        /// </summary>
        private static string ResolvePalladiumPartNumber(ZaltetroJobServiceItemDTO item, Dictionary<int, string> partNumberLookup)
        {
            if (item == null)
            {
                return string.Empty;
            }

            if (item.ProductId > 0 && partNumberLookup.TryGetValue(item.ProductId, out string mappedPartNumber) && !string.IsNullOrWhiteSpace(mappedPartNumber))
            {
                return mappedPartNumber;
            }

            return item.ProductCode ?? string.Empty;
        }

        /// <summary>
        /// Several sync rows may share one tax rate id. Grouping keeps the first non-blank code, so
        /// duplicates do not throw the way ToDictionary would. If all rows for an id are blank, the
        /// entry is an empty string.
        /// </summary>
        private Dictionary<int, string> BuildPalladiumTaxCodeLookup(IEnumerable<ZaltetroJobServiceItemDTO> serviceItems)
        {
            List<int> taxRateIds = (serviceItems ?? Enumerable.Empty<ZaltetroJobServiceItemDTO>())
                .Where(x => x != null && x.TaxRateId > 0)
                .Select(x => x.TaxRateId)
                .Distinct()
                .ToList();

            if (taxRateIds.Count == 0)
            {
                return new Dictionary<int, string>();
            }

            return _dBContext.Repository<tblZaltetroTaxRateSync>()
                .Table()
                .AsNoTracking()
                .Where(x => taxRateIds.Contains(x.ZaltetroTaxRateId))
                .ToList()
                .GroupBy(x => x.ZaltetroTaxRateId)
                .ToDictionary(
                    x => x.Key,
                    x => NormalizeWorkshopTaxCode(x.Select(y => y.PalladiumTaxCode).FirstOrDefault(y => !string.IsNullOrWhiteSpace(y)) ?? string.Empty));
        }

        /// <summary>
        /// Keeps the text before the first '-' and then at most two characters. " S1 - Std " gives
        /// "S1" and "ABC" gives "AB". A leading '-' is not treated as a separator, so "-X" stays
        /// "-X".
        /// </summary>
        private static string NormalizeWorkshopTaxCode(string taxCode)
        {
            taxCode = (taxCode ?? string.Empty).Trim();
            if (string.IsNullOrWhiteSpace(taxCode))
            {
                return string.Empty;
            }

            int separatorIndex = taxCode.IndexOf('-');
            if (separatorIndex > 0)
            {
                taxCode = taxCode.Substring(0, separatorIndex).Trim();
            }

            return taxCode.Length <= 2 ? taxCode : taxCode.Substring(0, 2).Trim();
        }

        /// <summary>
        /// Each line needs a positive TaxRateId with a non-blank mapped code, otherwise FSMCJ007 is
        /// thrown. Normalizing a code that is already normalized leaves it unchanged.
        /// </summary>
        private static string ResolvePalladiumTaxCode(ZaltetroJobServiceItemDTO item, Dictionary<int, string> taxCodeLookup)
        {
            if (item == null || item.TaxRateId <= 0)
            {
                throw CreateFsmWorkshopSyncInvalidOperation(
                    "FSMCJ007",
                    $"FSM service item does not have a valid tax rate ID ({(item == null ? "null" : item.TaxRateId.ToString())}). Every line must carry a mapped tax rate. Sync failed.");
            }

            if (taxCodeLookup != null && taxCodeLookup.TryGetValue(item.TaxRateId, out string mappedTaxCode) && !string.IsNullOrWhiteSpace(mappedTaxCode))
            {
                return NormalizeWorkshopTaxCode(mappedTaxCode);
            }

            throw CreateFsmWorkshopSyncInvalidOperation(
                "FSMCJ007",
                $"Tax code mapping was not found for FSM tax rate ID {item.TaxRateId}. Sync failed.");
        }

        /// <summary>
        /// A blank code falls back to FSM000 and a blank message gets a default text. A message
        /// that already starts with "code:", or matches FsmCodePrefix, is returned as is, so
        /// rewrapping does not add a second prefix. Otherwise "FSMCJ002" and "x" give "FSMCJ002:
        /// x".
        /// </summary>
        private static string FormatFsmWorkshopSyncError(string code, string message)
        {
            const string fallbackCode = "FSM000";
            string safeCode = string.IsNullOrWhiteSpace(code) ? fallbackCode : code.Trim();
            string safeMessage = string.IsNullOrWhiteSpace(message) ? "An unknown error occurred." : message.Trim();
            string prefix = $"{safeCode}:";
            if (safeMessage.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) || FsmCodePrefix.IsMatch(safeMessage))
            {
                return safeMessage;
            }

            return $"{prefix} {safeMessage}";
        }

        /// <summary>
        /// This only checks for the FSMCJ prefix, so messages formatted with the FSM000 fallback do
        /// not count.
        /// </summary>
        private static bool IsFsmWorkshopSyncErrorMessage(string message)
        {
            return !string.IsNullOrWhiteSpace(message) && message.StartsWith("FSMCJ", StringComparison.OrdinalIgnoreCase);
        }

        private static void TraceFsmWorkshopSyncError(string code, string message)
        {
            Trace.TraceError(FormatFsmWorkshopSyncError(code, message));
        }

        /// <summary>
        /// The factories trace the message when they create the exception and do not throw it, so
        /// each raised sync error is logged once at the point where it is built.
        /// </summary>
        private static ArgumentException CreateFsmWorkshopSyncArgument(string code, string message, string paramName)
        {
            string formatted = FormatFsmWorkshopSyncError(code, message);
            TraceFsmWorkshopSyncError(code, message);
            return new ArgumentException(formatted, paramName);
        }

        private static InvalidOperationException CreateFsmWorkshopSyncInvalidOperation(string code, string message)
        {
            string formatted = FormatFsmWorkshopSyncError(code, message);
            TraceFsmWorkshopSyncError(code, message);
            return new InvalidOperationException(formatted);
        }

        private static InvalidOperationException CreateFsmWorkshopSyncInvalidOperation(string code, string message, Exception innerException)
        {
            string formatted = FormatFsmWorkshopSyncError(code, message);
            TraceFsmWorkshopSyncError(code, message);
            return new InvalidOperationException(formatted, innerException);
        }

        /// <summary>
        /// Rejects NaN or infinite price or quantity before converting, because decimal cannot hold
        /// those values.
        /// </summary>
        private static bool TryGetFsmSellLineTotal(ZaltetroJobServiceItemDTO item, out decimal sellLineTotalInc)
        {
            sellLineTotalInc = 0m;

            if (item == null
                || double.IsNaN(item.UnitSell)
                || double.IsInfinity(item.UnitSell)
                || double.IsNaN(item.Quantity)
                || double.IsInfinity(item.Quantity))
            {
                TraceFsmWorkshopSyncError(
                    "FSMCJ003",
                    $"FSM sell price or quantity was invalid for line {DescribeFsmServiceItem(item)}.");
                return false;
            }

            try
            {
                // Converting an out-of-range double, or multiplying two large decimals, throws
                // OverflowException, and that is reported here as a failed line and not raised.
                sellLineTotalInc = RoundCurrency(Convert.ToDecimal(item.UnitSell) * Convert.ToDecimal(item.Quantity));
                return true;
            }
            catch (OverflowException)
            {
                TraceFsmWorkshopSyncError(
                    "FSMCJ003",
                    $"FSM sell price or quantity overflowed decimal conversion for line {DescribeFsmServiceItem(item)}.");
                return false;
            }
        }
    }
}
