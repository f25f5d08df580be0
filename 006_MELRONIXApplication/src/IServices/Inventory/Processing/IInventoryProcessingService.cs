/*
 * Inventory processing checks and helpers. The adjustment validation has two overloads: one takes
 * on-hand, adjustment and a negative-stock flag, the other takes a request. Bin assignment is
 * applied to a transfer import, and a department display value is resolved from a department
 * number.
 */
using MELRONIX.Application.DTOs.Requests.Inventory.Processing;
using MELRONIX.Application.DTOs.Responses.Inventory.Processing;

namespace MELRONIX.Application.IServices.Inventory.Processing;

public interface IInventoryProcessingService
{
    InventoryAdjustmentValidation ValidateAdjustment(
        decimal onHand,
        decimal adjustment,
        bool allowNegativeStock);

    InventoryAdjustmentValidation ValidateAdjustment(InventoryAdjustmentRequest request);

    TransferImportBinAssignmentResult ApplyTransferImportBinAssignment(
        TransferImportBinAssignmentRequest request);

    /// <summary>
    /// Synchronous: it picks from the display values supplied by the caller and does not look
    /// anything up.
    /// </summary>
    string ResolveDepartmentSelection(
        IReadOnlyList<string> departmentDisplayValues,
        int departmentNumber);
}
