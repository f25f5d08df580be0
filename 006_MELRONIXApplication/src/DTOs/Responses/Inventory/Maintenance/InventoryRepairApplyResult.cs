/*
 * Groups finding ids into applied, skipped and stale lists. Each list defaults to an empty array,
 * so it is never null unless assigned.
 */
using System;
using System.Collections.Generic;

namespace MELRONIX.Application.DTOs.Responses.Inventory.Maintenance
{
    public sealed class InventoryRepairApplyResult
    {
        public IReadOnlyList<string> AppliedFindingIds { get; set; } = Array.Empty<string>();
        public IReadOnlyList<string> SkippedFindingIds { get; set; } = Array.Empty<string>();
        public IReadOnlyList<string> StaleFindingIds { get; set; } = Array.Empty<string>();
    }
}
