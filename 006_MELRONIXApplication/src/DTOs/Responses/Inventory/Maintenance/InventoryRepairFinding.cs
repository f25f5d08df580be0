/*
 * Describes one inventory repair finding: its id, and its kind and disposition enums from the
 * domain model. It also holds the part and location, a concurrency token, the current and expected
 * values, and an explanation.
 */
using MELRONIX.Domain.Models.Inventory.Maintenance;

namespace MELRONIX.Application.DTOs.Responses.Inventory.Maintenance
{
    public sealed class InventoryRepairFinding
    {
        public string FindingId { get; set; } = string.Empty;
        public InventoryRepairKind Kind { get; set; }
        public InventoryRepairDisposition Disposition { get; set; }
        public string PartNumber { get; set; } = string.Empty;
        public string Location { get; set; } = string.Empty;
        public string ConcurrencyToken { get; set; } = string.Empty;
        public decimal CurrentValue { get; set; }
        public decimal ExpectedValue { get; set; }
        public string Explanation { get; set; } = string.Empty;
    }
}
