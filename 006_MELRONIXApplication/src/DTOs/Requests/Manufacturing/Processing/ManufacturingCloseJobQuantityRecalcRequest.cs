namespace MELRONIX.Application.DTOs.Requests.Manufacturing.Processing;

/// <summary>
/// Inputs for the unit-cost and value re-derivation that runs after an inline
/// quantity-complete edit on Close Job or a production-line serial / lot edit.
/// </summary>
public sealed class ManufacturingCloseJobQuantityRecalcRequest
{
    /// <summary>Current <c>JrnLine.UnitCost</c> snapshot captured before the edit.</summary>
    public decimal UnitCost { get; set; }

    /// <summary>Current JrnLine.Value — the originally planned cost capture.</summary>
    public decimal ManufactureValue { get; set; }

    /// <summary>Current JrnLine.ManQtyClosed — already advanced to the new value.</summary>
    public decimal ManQtyClosed { get; set; }

    /// <summary>When true, positive-capture matching skips to the next quantity band.</summary>
    public bool IsMultiBomJob { get; set; }

    /// <summary>When true, the job's maintained value is authoritative over any
    /// planned capture defined on the product.</summary>
    public bool ManufactureValueCaptured { get; set; }
}
