/*
 * Returns available bin quantities at one location, in a dictionary keyed by part number.
 */
namespace MELRONIX.Domain.Repositories.Workshop.Processing;

public interface IWorkshopRepository
{
    Task<IReadOnlyDictionary<string, decimal>> GetAvailableBinQuantitiesAsync(
        IReadOnlyCollection<string> partNumbers,
        string location,
        CancellationToken cancellationToken
    );
}
