/*
 * Builds the inventory ledger report as summary rows (opening, in, out and closing amounts per
 * segment) or detail rows (an opening-balance row followed by one row per tracking header). Both
 * public methods open their own context and share LoadReportDataAsync. It loads the eligible items
 * and splits them into segments, either one per item or one per item and account grouping. It then
 * attaches tracking lines dated up to the query end, keeping only the highest tracking id in each
 * tracking group on each side of the From date. Each report then sums those entries per segment
 * through Matches and sorts the output with OrderReportItems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Models.Inventory.Reports;
using MELRONIX.Domain.Models.Inventory.Shared;
using MELRONIX.Domain.Persistence.ControlPanel.CompanySetup;
using MELRONIX.Domain.Persistence.Inventory.Reports;
using MELRONIX.Domain.Persistence.GeneralLedger.Reports;
using MELRONIX.Infrastructure.Data.Persistence;
using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Repository.Inventory.Reports;

internal sealed class InventoryLedgerReportRepository
{
    /// <summary>
    /// Used for every sort key in OrderReportItems, so text is ordered by ordinal value ignoring
    /// case, and "abc" and "ABC" sort as equal.
    /// </summary>
    private static readonly StringComparer ReportTextComparer = StringComparer.OrdinalIgnoreCase;
    private readonly IDbConnectionProvider _connectionProvider;
    /// <summary>
    /// Reads the company's sort-by-description option. The internal constructor lets a caller
    /// supply its own delegate instead of querying CompanyOptions.
    /// </summary>
    private readonly Func<GalsaVikContext, CancellationToken, Task<bool>> _loadSortByDescription;

    /// <summary>
    /// Uses the default loader, which reads the first CompanyOptions row.
    /// </summary>
    public InventoryLedgerReportRepository(IDbConnectionProvider connectionProvider)
        : this(connectionProvider, LoadSortByDescriptionAsync)
    {
    }

    internal InventoryLedgerReportRepository(IDbConnectionProvider connectionProvider, Func<GalsaVikContext, CancellationToken, Task<bool>> loadSortByDescription)
    {
        // Both dependencies are required; a null argument throws at construction, not at report
        // time.
        _connectionProvider = connectionProvider ?? throw new ArgumentNullException(nameof(connectionProvider));
        _loadSortByDescription = loadSortByDescription ?? throw new ArgumentNullException(nameof(loadSortByDescription));
    }

    /// <summary>
    /// Returns one row per segment. Opening amounts are the segment's stored opening plus all
    /// matched entries dated before From, and closing is opening + in − out. For example, stored
    /// quantity 10 plus earlier entries summing 5 gives an opening of 15, and with 8 in and 3 out
    /// the closing is 20.
    /// </summary>
    public async Task<IReadOnlyList<InventoryLedgerSummaryRow>> GetSummaryAsync(
        InventoryLedgerReportQuery query,
        CancellationToken cancellationToken)
    {
        // The context lives until the method returns, and all report data is already in memory
        // once LoadReportDataAsync completes.
        using var context = _connectionProvider.CreateContext();
        var data = await LoadReportDataAsync(context, query, cancellationToken).ConfigureAwait(false);
        var rows = data.Segments.Select(segment =>
        {
            // These are lazy queries, so each Sum below rescans the whole entry list. The upper
            // bound To was already applied when entries were loaded.
            var beforeFrom = data.Entries.Where(x => x.Header.JournalDate < query.From && Matches(segment, x.Line));
            var inside = data.Entries.Where(x => x.Header.JournalDate >= query.From && Matches(segment, x.Line));
            var opening = segment.OpeningQuantity + beforeFrom.Sum(x => x.Line.Quantity);
            var openingValue = segment.OpeningValue + beforeFrom.Sum(x => x.Line.Value);
            var quantityIn = inside.Sum(x => x.Line.QuantityIn);
            var quantityOut = inside.Sum(x => x.Line.QuantityOut);
            var valueIn = inside.Sum(x => x.Line.ValueIn);
            var valueOut = inside.Sum(x => x.Line.ValueOut);
            return new InventoryLedgerSummaryRow
            {
                PartNumber = segment.Item.PartNumber,
                Description = segment.Item.Description,
                OpeningQuantity = opening,
                QuantityIn = quantityIn,
                QuantityOut = quantityOut,
                ClosingQuantity = opening + quantityIn - quantityOut,
                OpeningValue = openingValue,
                ValueIn = valueIn,
                ValueOut = valueOut,
                ClosingValue = openingValue + valueIn - valueOut,
                Grouping = segment.Grouping
            };
        }).Where(x =>
            x.OpeningQuantity != decimal.Zero ||
            x.QuantityIn != decimal.Zero ||
            x.QuantityOut != decimal.Zero ||
            x.OpeningValue != decimal.Zero ||
            x.ValueIn != decimal.Zero ||
            x.ValueOut != decimal.Zero);

        // The filter above drops any row whose six opening and movement amounts are all zero,
        // whatever OmitZeroBalances says. ToArray then runs the projection, filter and sort once.
        return OrderReportItems(rows, data.SortByDescription, x => x.Grouping, x => x.Description, x => x.PartNumber).ToArray();
    }

    /// <summary>
    /// Emits the rows of each kept segment in report order: one RowType 0 opening row dated From,
    /// followed by RowType 1 transaction rows.
    /// </summary>
    public async Task<IReadOnlyList<InventoryLedgerDetailRow>> GetDetailsAsync(
        InventoryLedgerReportQuery query,
        CancellationToken cancellationToken)
    {
        using var context = _connectionProvider.CreateContext();
        var data = await LoadReportDataAsync(context, query, cancellationToken).ConfigureAwait(false);
        var rows = new List<InventoryLedgerDetailRow>();
        foreach (var segment in OrderReportItems(data.Segments, data.SortByDescription, x => x.Grouping, x => x.Item.Description, x => x.Item.PartNumber))
        {
            var beforeFrom = data.Entries.Where(x => x.Header.JournalDate < query.From && Matches(segment, x.Line));
            var opening = segment.OpeningQuantity + beforeFrom.Sum(x => x.Line.Quantity);
            var openingValue = segment.OpeningValue + beforeFrom.Sum(x => x.Line.Value);
            // Lines sharing the same tracking id, date, journal id and source become one row whose
            // quantity, value and revenue are summed. Revenue is carried as SellingPrice.
            var inside = data.Entries
                .Where(x => x.Header.JournalDate >= query.From && Matches(segment, x.Line))
                .GroupBy(x => new { x.Header.TrackingId, x.Header.JournalDate, x.Header.JournalId, x.Header.Source })
                .Select(x => new InventoryLedgerDetailRow
                {
                    RowType = 1,
                    PartNumber = segment.Item.PartNumber,
                    Description = segment.Item.Description,
                    JournalDate = x.Key.JournalDate,
                    Source = x.Key.Source,
                    JournalId = x.Key.JournalId,
                    TrackingId = x.Key.TrackingId,
                    Quantity = x.Sum(y => y.Line.Quantity),
                    Value = x.Sum(y => y.Line.Value),
                    SellingPrice = x.Sum(y => y.Line.Revenue),
                    Grouping = segment.Grouping
                })
                .ToList();

            // With OmitZeroBalances off, every segment gets an opening row even if it has no
            // activity. With it on, a segment is skipped only when both opening amounts are zero
            // and it has no transactions in range.
            if (!query.OmitZeroBalances || opening != decimal.Zero || openingValue != decimal.Zero || inside.Count != 0)
            {
                rows.Add(new InventoryLedgerDetailRow
                {
                    RowType = 0,
                    PartNumber = segment.Item.PartNumber,
                    Description = segment.Item.Description,
                    JournalDate = query.From,
                    Source = "Opening Balance",
                    OpeningQuantity = opening,
                    OpeningValue = openingValue,
                    Grouping = segment.Grouping
                });
                // Chronological mode orders by tracking id first; otherwise rows follow journal
                // date, then journal id.
                foreach (var row in query.SortChronologically
                    ? inside.OrderBy(x => x.TrackingId).ThenBy(x => x.JournalDate).ThenBy(x => x.JournalId)
                    : inside.OrderBy(x => x.JournalDate).ThenBy(x => x.JournalId).ThenBy(x => x.TrackingId))
                {
                    // Unit cost is the absolute value per unit, e.g. value −50 over quantity −5
                    // gives 10. A zero quantity yields 0 and avoids a DivideByZeroException.
                    row.UnitCost = row.Quantity == decimal.Zero ? decimal.Zero : Math.Abs(row.Value / row.Quantity);
                    rows.Add(row);
                }
            }
        }

        return rows;
    }

    /// <summary>
    /// Orders by grouping, then by description and part number, or by part number and description
    /// when sortByDescription is false. Null keys compare as empty strings, so they sort ahead of
    /// any text.
    /// </summary>
    internal static IOrderedEnumerable<T> OrderReportItems<T>(
        IEnumerable<T> source,
        bool sortByDescription,
        Func<T, string?> grouping,
        Func<T, string?> description,
        Func<T, string?> partNumber)
    {
        var grouped = source.OrderBy(x => grouping(x) ?? string.Empty, ReportTextComparer);
        return sortByDescription
            ? grouped.ThenBy(x => description(x) ?? string.Empty, ReportTextComparer).ThenBy(x => partNumber(x) ?? string.Empty, ReportTextComparer)
            : grouped.ThenBy(x => partNumber(x) ?? string.Empty, ReportTextComparer).ThenBy(x => description(x) ?? string.Empty, ReportTextComparer);
    }

    private async Task<LedgerReportData> LoadReportDataAsync(
        GalsaVikContext context,
        InventoryLedgerReportQuery query,
        CancellationToken cancellationToken)
    {
        // FirstOrDefaultAsync yields false when CompanyOptions has no rows, which gives
        // part-number ordering.
        var sortByDescription = await _loadSortByDescription(context, cancellationToken).ConfigureAwait(false);
        // Blank and whitespace keys are discarded, and the remaining keys match
        // case-insensitively. An empty selection leaves no eligible items under every filter.
        var selected = new HashSet<string>(query.SelectedKeys.Where(x => !string.IsNullOrWhiteSpace(x)), StringComparer.OrdinalIgnoreCase);
        // Only stock items not flagged as other-company are loaded, and the whole set is held in
        // memory for filtering.
        var items = await context.InventoryItems.AsNoTracking()
            .Where(x => x.ItemType == (int)InvItemTypeEnum.Item && !x.IsOtherCompany)
            .ToListAsync(cancellationToken)
            .ConfigureAwait(false);

        // Filtering by status applies only when exactly one of the two flags is set. When both or
        // neither are set, all items are kept.
        if (query.IncludeActive && !query.IncludeInactive)
        {
            items = items.Where(x => !x.IsInactive).ToList();
        }
        else if (!query.IncludeActive && query.IncludeInactive)
        {
            items = items.Where(x => x.IsInactive).ToList();
        }

        var locations = await context.InventoryLocationBalances.AsNoTracking().ToListAsync(cancellationToken).ConfigureAwait(false);
        var accountSets = await context.InventoryAccountSets.AsNoTracking().ToListAsync(cancellationToken).ConfigureAwait(false);
        var accounts = await context.Accounts.AsNoTracking().ToListAsync(cancellationToken).ConfigureAwait(false);
        // ToDictionary throws if two account numbers are equal ignoring case. The same holds for
        // account set codes below.
        var accountDescriptions = accounts.ToDictionary(
            x => x.AccountNumber,
            x => x.Description,
            StringComparer.OrdinalIgnoreCase);
        var accountSetByCode = accountSets.ToDictionary(x => x.AccountSet, StringComparer.OrdinalIgnoreCase);

        IEnumerable<InventoryItemRecord> eligibleItems;
        // Category matches the item category. The listed item-type filters match part numbers
        // directly. Any other filter, including Assets and AccountSets, goes through account sets
        // and then location balances.
        if (query.Filter == InventoryLedgerFilter.Category)
        {
            eligibleItems = items.Where(x => selected.Contains(x.Category));
        }
        else if (query.Filter == InventoryLedgerFilter.Items || query.Filter == InventoryLedgerFilter.Services || query.Filter == InventoryLedgerFilter.Buyouts || query.Filter == InventoryLedgerFilter.All || query.Filter == InventoryLedgerFilter.ManufactureItems)
        {
            eligibleItems = items.Where(x => selected.Contains(x.PartNumber));
        }
        else
        {
            // AccountSets matches set codes. Otherwise a set qualifies by its asset account,
            // provided it is neither a service nor a buyout set.
            var acceptedAccountSetCodes = new HashSet<string>(
                accountSets.Where(x => query.Filter == InventoryLedgerFilter.AccountSets ? selected.Contains(x.AccountSet) : selected.Contains(x.AssetAccount) && !x.IsService && !x.IsBuyout).Select(x => x.AccountSet),
                StringComparer.OrdinalIgnoreCase);
            // A part is eligible when any of its location balances uses an accepted set.
            var acceptedParts = new HashSet<string>(
                locations.Where(x => acceptedAccountSetCodes.Contains(x.AccountSet)).Select(x => x.PartNumber),
                StringComparer.OrdinalIgnoreCase);
            eligibleItems = items.Where(x => acceptedParts.Contains(x.PartNumber));
        }

        // Duplicate part numbers that differ only in case would make this throw.
        var itemByPart = eligibleItems.ToDictionary(x => x.PartNumber, StringComparer.OrdinalIgnoreCase);
        List<LedgerSegment> segments;
        // Per-item segments leave Locations null, so Matches counts every location. The grouping
        // text is set only for the Category filter.
        if (query.Filter != InventoryLedgerFilter.Assets && query.Filter != InventoryLedgerFilter.AccountSets)
        {
            segments = itemByPart.Values.Select(item => new LedgerSegment
            {
                Item = item,
                Grouping = query.Filter == InventoryLedgerFilter.Category ? item.Category : string.Empty,
                OpeningQuantity = item.OpeningQuantity,
                OpeningValue = item.OpeningValue
            }).ToList();
        }
        else
        {
            // Each location balance whose part and set are both known is grouped by part and by
            // grouping key, and its locations are collected so that only lines at those locations
            // count. For example, part P at locations A and B, both in sets with asset account
            // 1000, forms one Assets segment with locations {A, B} and the two openings summed.
            segments = locations.Where(x => x.PartNumber != null && x.AccountSet != null && itemByPart.ContainsKey(x.PartNumber) && accountSetByCode.ContainsKey(x.AccountSet))
                .Select(x => new { Location = x, Set = accountSetByCode[x.AccountSet], Grouping = query.Filter == InventoryLedgerFilter.Assets ? accountSetByCode[x.AccountSet].AssetAccount : x.AccountSet })
                .Where(x => query.Filter == InventoryLedgerFilter.AccountSets ? selected.Contains(x.Set.AccountSet) : selected.Contains(x.Set.AssetAccount) && !x.Set.IsService && !x.Set.IsBuyout)
                .GroupBy(x => new { x.Location.PartNumber, x.Grouping })
                .Select(x =>
                {
                    var key = x.First().Set;
                    // Under Assets the label is the account number followed by its description,
                    // trimmed, so an account without a description shows just its number.
                    var grouping = query.Filter == InventoryLedgerFilter.Assets
                        ? key.AssetAccount + " " + (accountDescriptions.TryGetValue(key.AssetAccount, out var description) ? description : string.Empty)
                        : key.AccountSet;
                    return new LedgerSegment
                    {
                        Item = itemByPart[x.Key.PartNumber!],
                        Grouping = grouping.Trim(),
                        Locations = new HashSet<string>(x.Select(y => y.Location.Location), StringComparer.OrdinalIgnoreCase),
                        OpeningQuantity = x.Sum(y => y.Location.OpeningQuantity),
                        OpeningValue = x.Sum(y => y.Location.OpeningValue)
                    };
                }).ToList();
        }

        // Contains on this array becomes a set-membership condition in the database query.
        var partNumbers = itemByPart.Keys.ToArray();
        // There is no lower date bound, because earlier headers feed the opening balances. Lines
        // are loaded for all dates, and lines whose header falls after To are dropped by the
        // headerById lookup.
        var headers = await context.InventoryTrackingHeaders.AsNoTracking()
            .Where(x => x.JournalDate <= query.To)
            .ToListAsync(cancellationToken)
            .ConfigureAwait(false);
        var lines = await context.InventoryTrackingLines.AsNoTracking()
            .Where(x => partNumbers.Contains(x.PartNumber!))
            .ToListAsync(cancellationToken)
            .ConfigureAwait(false);
        // Keys on TrackingId; a repeated id would throw.
        var headerById = headers.ToDictionary(x => x.TrackingId);
        var entries = lines.Where(x => headerById.ContainsKey(x.TrackingId))
            .Select(x => new LedgerEntry { Header = headerById[x.TrackingId], Line = x })
            .ToList();

        // Within each group key, only the header with the highest TrackingId survives, counted
        // separately before From and from From onward. For example, a document key with headers 7
        // and 9 before From and 12 inside the range keeps 9 and 12. Unique keys keep every header.
        var fromIds = headers.Where(x => x.JournalDate < query.From).GroupBy(GetTrackingGroupKey)
            .Select(x => x.Max(y => y.TrackingId));
        var insideIds = headers.Where(x => x.JournalDate >= query.From).GroupBy(GetTrackingGroupKey)
            .Select(x => x.Max(y => y.TrackingId));
        var selectedIds = new HashSet<long>(fromIds.Concat(insideIds));
        return new LedgerReportData
        {
            SortByDescription = sortByDescription,
            Segments = segments,
            Entries = entries.Where(x => selectedIds.Contains(x.Header.TrackingId)).ToList()
        };
    }

    /// <summary>
    /// Default source for the sort option.
    /// </summary>
    private static Task<bool> LoadSortByDescriptionAsync(GalsaVikContext context, CancellationToken cancellationToken)
    {
        return context.CompanyOptions.AsNoTracking()
            .Select(x => x.SortByDescription)
            .FirstOrDefaultAsync(cancellationToken);
    }

    /// <summary>
    /// Part numbers compare case-insensitively, and a location restriction applies only when the
    /// segment carries one.
    /// </summary>
    private static bool Matches(LedgerSegment segment, InventoryTrackingLineRecord line)
    {
        return string.Equals(segment.Item.PartNumber, line.PartNumber, StringComparison.OrdinalIgnoreCase)
            && (segment.Locations is null || segment.Locations.Contains(line.Location));
    }

    /// <summary>
    /// Builds the key for the latest-header selection. Conversion comments group by the full
    /// comment text. Stock counts, module 6, IN- and CN- sources and "Remove Doc" comments each
    /// form their own group by tracking id. Everything else groups by source. The conversion check
    /// runs first, so a conversion comment wins even on an IN- source.
    /// </summary>
    internal static string GetTrackingGroupKey(InventoryTrackingHeaderRecord header)
    {
        var comment = header.Comment ?? string.Empty;
        var source = header.Source ?? string.Empty;
        if (comment.StartsWith("GRV Conversion ", StringComparison.OrdinalIgnoreCase)
            || comment.StartsWith("Delivery Advice Conversion ", StringComparison.OrdinalIgnoreCase)
            || comment.StartsWith("Internal Issue Conversion ", StringComparison.OrdinalIgnoreCase))
        {
            return "CONVERSION|" + comment;
        }

        if (source.StartsWith("Stock Count", StringComparison.OrdinalIgnoreCase) || header.Module == 6)
        {
            return "UNIQUE|" + source + "|" + header.TrackingId.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        if (source.StartsWith("IN-", StringComparison.OrdinalIgnoreCase)
            || source.StartsWith("CN-", StringComparison.OrdinalIgnoreCase)
            || comment.StartsWith("Remove Doc", StringComparison.OrdinalIgnoreCase))
        {
            return "UNIQUE|" + source + "|" + header.TrackingId.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // For example, two headers with source X-1 share the key "DOCUMENT|X-1", and only the
        // later one is reported.
        return "DOCUMENT|" + source;
    }

    /// <summary>
    /// Holds everything a report needs after loading, so no further queries run while rows are
    /// built.
    /// </summary>
    private sealed class LedgerReportData
    {
        public bool SortByDescription { get; set; }
        public List<LedgerSegment> Segments { get; set; } = new();
        public List<LedgerEntry> Entries { get; set; } = new();
    }

    private sealed class LedgerSegment
    {
        public InventoryItemRecord Item { get; set; } = new();
        public string Grouping { get; set; } = string.Empty;
        /// <summary>
        /// Null means every location of the item belongs to the segment; otherwise only lines at
        /// the listed locations count.
        /// </summary>
        public HashSet<string>? Locations { get; set; }
        public decimal OpeningQuantity { get; set; }
        public decimal OpeningValue { get; set; }
    }

    /// <summary>
    /// Pairs a tracking line with its header so that date, journal and source are available for
    /// filtering and grouping.
    /// </summary>
    private sealed class LedgerEntry
    {
        public InventoryTrackingHeaderRecord Header { get; set; } = new();
        public InventoryTrackingLineRecord Line { get; set; } = new();
    }
}
