/*
 * Declares one asynchronous call that maps a GetMachineNameRequest to a MachineNameResponse. The
 * contract offers no cancellation token.
 */
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Requests.Server.Server;
using MELRONIX.Application.DTOs.Responses.Server.Server;

namespace MELRONIX.Application.IServices.Server
{
    public interface IServerService
    {
        Task<MachineNameResponse> GetMachineNameAsync(GetMachineNameRequest request);
    }
}
