using System;
using System.Collections.Generic;
using System.Globalization;
using MELRONIX.Application.DTOs.Requests.Inventory.Processing;
using MELRONIX.Application.DTOs.Responses.Inventory.Processing;
using MELRONIX.Application.IServices.Inventory.Processing;

namespace MELRONIX.Infrastructure.Service.Inventory.Processing
{
    /// <summary>
    /// Infrastructure implementation of the inventory processing workflow port.
    /// </summary>
    public sealed class InventoryProcessingService : IInventoryProcessingService
    {
        /// <summary>
        /// Executes the ValidateAdjustment operation for the InventoryProcessingService class.
        /// </summary>
        /// <param name="onHand">Value consumed by ValidateAdjustment.</param>
        /// <param name="adjustment">Value consumed by ValidateAdjustment.</param>
        /// <param name="allowNegativeStock">Flag that changes ValidateAdjustment behavior.</param>
        /// <returns>Validation result for the adjustment.</returns>
        public InventoryAdjustmentValidation ValidateAdjustment(decimal onHand, decimal adjustment, bool allowNegativeStock)
        {
            // The short form leaves OnHandValue, ValueAdjustment and ShowNegativeCostAsZero at
            // their defaults, so only the quantity rule applies.
            return ValidateAdjustment(new InventoryAdjustmentRequest { OnHandQuantity = onHand, QuantityAdjustment = adjustment, AllowNegativeStock = allowNegativeStock });
        }

        /// <summary>
        /// Executes the ValidateAdjustment operation for the InventoryProcessingService class.
        /// </summary>
        /// <param name="request">Input supplied by an Application, Presentation, or infrastructure caller.</param>
        /// <returns>Method result consumed by the application workflow.</returns>
        public InventoryAdjustmentValidation ValidateAdjustment(InventoryAdjustmentRequest request)
        {
            if (request == null) throw new ArgumentNullException(nameof(request));
            // Resulting quantity, for example on hand 5 plus adjustment -8 gives -3.
            decimal quantity = request.OnHandQuantity + request.QuantityAdjustment;
            decimal value = request.OnHandValue + request.ValueAdjustment;
            // The stricter rule applies only when negative stock is allowed, negative cost is
            // shown as zero, and the current quantity or value is already negative.
            bool costDisplayExempt = request.AllowNegativeStock && request.ShowNegativeCostAsZero
                && (request.OnHandQuantity < 0 || request.OnHandValue < 0);
            // Under the stricter rule both results must be zero or more; for example quantity -2
            // adjusted by +2 with value -10 adjusted by +10 passes, but +1 and +10 fails.
            // Otherwise a negative quantity fails only when negative stock is not allowed.
            bool allowed = costDisplayExempt ? quantity >= 0m && value >= 0m : request.AllowNegativeStock || quantity >= 0m;
            return new InventoryAdjustmentValidation
            {
                IsAllowed = allowed,
                ResultingQuantity = quantity,
                ResultingValue = value,
                Message = allowed ? string.Empty : (costDisplayExempt ? "Cannot adjust stock while stock value is negative unless the adjustment restores quantity and value to zero or greater." : "The adjustment would result in negative stock.")
            };
        }

        /// <summary>
        /// Executes the ApplyTransferImportBinAssignment operation for the InventoryProcessingService class.
        /// </summary>
        /// <param name="request">Input supplied by an Application, Presentation, or infrastructure caller.</param>
        /// <returns>Method result consumed by the application workflow.</returns>
        public TransferImportBinAssignmentResult ApplyTransferImportBinAssignment(TransferImportBinAssignmentRequest request)
        {
            if (request == null) throw new ArgumentNullException(nameof(request));
            // Starts from the imported bin codes, with null replaced by an empty string.
            var result = new TransferImportBinAssignmentResult
            {
                FromBin = request.ImportFromBin ?? string.Empty,
                ToBin = request.ImportToBin ?? string.Empty
            };
            // A resolved id above zero replaces the imported code with the resolved code and
            // records the id; an id of zero or less keeps the imported code and leaves the id
            // unset.
            if (request.ResolvedFromBinId > 0)
            {
                result.FromBin = request.ResolvedFromBinCode ?? string.Empty;
                result.FromBinId = request.ResolvedFromBinId;
            }
            if (request.ResolvedToBinId > 0)
            {
                result.ToBin = request.ResolvedToBinCode ?? string.Empty;
                result.ToBinId = request.ResolvedToBinId;
            }
            return result;
        }

        /// <summary>
        /// Executes the ResolveDepartmentSelection operation for the InventoryProcessingService class.
        /// </summary>
        /// <param name="departmentDisplayValues">Value consumed by ResolveDepartmentSelection.</param>
        /// <param name="departmentNumber">Criteria value supplied by the calling layer.</param>
        /// <returns>Text value consumed by the calling layer.</returns>
        public string ResolveDepartmentSelection(IReadOnlyList<string> departmentDisplayValues, int departmentNumber)
        {
            // A null list gives null, the same result as no match.
            if (departmentDisplayValues == null) return null;
            for (int index = 0; index < departmentDisplayValues.Count; index++)
            {
                string entry = departmentDisplayValues[index];
                if (string.IsNullOrWhiteSpace(entry)) continue;
                // Entries are expected as a number optionally followed by a space and text; the
                // part before the first space is parsed, or the whole entry when there is no
                // space.
                var separator = entry.IndexOf(' ');
                // Invariant culture keeps parsing the same across regional settings; entries whose
                // leading part is not an integer are skipped.
                if (int.TryParse(
                    separator < 0 ? entry : entry.Substring(0, separator),
                    NumberStyles.Integer,
                    CultureInfo.InvariantCulture,
                    out int number) && number == departmentNumber)
                {
                    // The first matching entry wins, so a duplicate department number later in the
                    // list is never returned.
                    return entry;
                }
            }
            return null;
        }
    }
}
