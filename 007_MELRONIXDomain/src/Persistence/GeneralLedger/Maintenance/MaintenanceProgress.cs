namespace MELRONIX.Domain.Persistence.GeneralLedger.Maintenance;

/// <summary>
/// Progress of a maintenance save: Completed of Total steps of Operation.
/// </summary>
public sealed class MaintenanceProgress
{
    public int Completed { get; set; }
    public int Total { get; set; }
    public string Operation { get; set; } = string.Empty;
}
