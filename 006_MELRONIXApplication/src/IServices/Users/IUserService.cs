/*
 * Declares one asynchronous call that turns an AuthenticateRequest into a UserDto. The signature
 * accepts no cancellation token.
 */
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Requests.Users.Users;
using MELRONIX.Application.DTOs.Responses.Users.Users;

namespace MELRONIX.Application.IServices.Users
{
    public interface IUserService
    {
        Task<UserDto> AuthenticateAsync(AuthenticateRequest request);
    }
}
