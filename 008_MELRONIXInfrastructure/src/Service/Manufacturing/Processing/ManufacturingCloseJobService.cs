/*
 * Recomputes a manufacturing job's unit cost and manufacture value when the quantity closed
 * changes. Multi-BOM jobs whose manufacture value was captured keep that value and derive a new
 * unit cost from it. All other jobs keep the unit cost and derive the value.
 */
using MELRONIX.Application.DTOs.Requests.Manufacturing.Processing;
using MELRONIX.Application.DTOs.Responses.Manufacturing.Processing;
using MELRONIX.Application.IServices.Manufacturing.Processing;
using System;

namespace MELRONIX.Infrastructure.Service.Manufacturing.Processing
{
    public sealed class ManufacturingCloseJobService : IManufacturingCloseJobService
    {
        public ManufacturingCloseJobQuantityRecalcResult RecalculateAfterQuantityChange(
            ManufacturingCloseJobQuantityRecalcRequest request)
        {
            if (request == null)
                throw new ArgumentNullException(nameof(request));

            if (request.IsMultiBomJob && request.ManufactureValueCaptured)
                return RecalculatePreservingManufactureValue(
                    request.ManufactureValue,
                    request.ManQtyClosed);

            // Example: UnitCost 12.345 and ManQtyClosed 2 give a value of 24.69. Math.Round on
            // decimal uses banker's rounding, here to two places, and UnitCost itself is returned
            // unrounded.
            return new ManufacturingCloseJobQuantityRecalcResult
            {
                UnitCost = request.UnitCost,
                ManufactureValue = Math.Round(request.UnitCost * request.ManQtyClosed, 2)
            };
        }

        private static ManufacturingCloseJobQuantityRecalcResult RecalculatePreservingManufactureValue(
            decimal manufactureValue,
            decimal manQtyClosed)
        {
            // A zero quantity returns zero for both fields, avoiding the DivideByZeroException
            // that decimal division would throw.
            if (manQtyClosed == 0M)
            {
                return new ManufacturingCloseJobQuantityRecalcResult
                {
                    UnitCost = 0M,
                    ManufactureValue = 0M
                };
            }

            // Example: value 100 and quantity 3 give unit cost 33.3333 and value 100.00; unit cost
            // times quantity (99.9999) need not equal the value.
            decimal newUnitCost = Math.Round(manufactureValue / manQtyClosed, 4);
            decimal newManufactureValue = Math.Round(manufactureValue, 2);
            return new ManufacturingCloseJobQuantityRecalcResult
            {
                UnitCost = newUnitCost,
                ManufactureValue = newManufactureValue
            };
        }
    }
}
