/*
 * Returns the machine name reported by the server repository, wrapped in a response object. The
 * request argument is accepted, but none of its contents are read.
 */
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Requests.Server.Server;
using MELRONIX.Application.DTOs.Responses.Server.Server;
using MELRONIX.Application.IServices.Server;
using MELRONIX.Domain.Repositories.Server;

namespace MELRONIX.Infrastructure.Service.Server
{
    public class ServerService : IServerService
    {
        private readonly IServerRepository _serverRepository;

        public ServerService(IServerRepository serverRepository)
        {
            _serverRepository = serverRepository;
        }

        public async Task<MachineNameResponse> GetMachineNameAsync(GetMachineNameRequest request)
        {
            // Without ConfigureAwait, the continuation resumes on the caller's captured context
            // when one exists.
            string machineName = await _serverRepository.GetMachineNameAsync();
            return new MachineNameResponse { MachineName = machineName };
        }
    }
}
