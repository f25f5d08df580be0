/*
 * A request type with no members, so it carries no data of its own.
 */
namespace MELRONIX.Application.DTOs.Requests.Server.Server;

public class GetMachineNameRequest
{

}
