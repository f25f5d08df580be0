namespace MELRONIX.Domain.Repositories.Manufacturing.Processing;

/// <summary>
/// Data access for closing manufacturing jobs; the job's recalculation runs in its service.
/// </summary>
public interface IManufacturingCloseJobRepository
{
}
