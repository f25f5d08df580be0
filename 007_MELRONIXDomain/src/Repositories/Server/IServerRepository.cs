/*
 * Returns the machine name of the server.
 */
namespace MELRONIX.Domain.Repositories.Server;

public interface IServerRepository
{
	Task<string> GetMachineNameAsync();
}
