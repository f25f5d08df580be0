/*
 * A request holding a single optional product key, which may be null.
 */
namespace MELRONIX.Application.DTOs.Requests.Registration.Registration;

public class GetSupportStatusRequest
{
    public string? ProductKey { get; set; }
}
