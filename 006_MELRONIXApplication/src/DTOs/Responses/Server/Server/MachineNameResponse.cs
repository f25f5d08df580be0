/*
 * Wraps a machine name string, which is null until assigned.
 */
namespace MELRONIX.Application.DTOs.Responses.Server.Server
{
    public class MachineNameResponse
    {
        public string MachineName { get; set; }
    }
}
