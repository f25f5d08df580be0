/*
 * Holds a username and password; both are nullable and nothing here checks them.
 */
namespace MELRONIX.Application.DTOs.Requests.Users.Users;

public class AuthenticateRequest
{
    public string? Username { get; set; }
    public string? Password { get; set; }
}
