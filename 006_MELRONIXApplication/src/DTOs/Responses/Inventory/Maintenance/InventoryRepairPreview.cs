/*
 * Bundles a creation timestamp with a list of findings. The list defaults to an empty array rather
 * than null.
 */
using System;
using System.Collections.Generic;

namespace MELRONIX.Application.DTOs.Responses.Inventory.Maintenance
{
    public sealed class InventoryRepairPreview
    {
        public DateTime CreatedUtc { get; set; }
        public IReadOnlyList<InventoryRepairFinding> Findings { get; set; } = Array.Empty<InventoryRepairFinding>();
    }
}
