/*
 * Checks a username and password against a stored user record and returns a mapped DTO on success,
 * or null otherwise. AuthenticateAsync loads the user, rejects missing or locked-out accounts,
 * verifies the password hash, then records the login time before mapping.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Requests.Users.Users;
using MELRONIX.Application.DTOs.Responses.Users.Users;
using MELRONIX.Application.IServices.Users;
using MELRONIX.Application.Mappers.Users;
using MELRONIX.Domain.Repositories.Users;

namespace MELRONIX.Infrastructure.Service.Users
{
    public class UserService : IUserService
    {
        private readonly IUserRepository _userRepository;

        public UserService(IUserRepository userRepository)
        {
            _userRepository = userRepository;
        }

        public async Task<UserDto?> AuthenticateAsync(AuthenticateRequest request)
        {
            var user = await _userRepository.GetByUsernameAsync(request.Username);

            // Unknown and locked-out users both yield null, so callers cannot tell these cases
            // apart.
            if (user is null || user.blnIsLockedOut)
                return null;

            if (!VerifyPassword(request.Password, user.strPassword))
                return null;

            // The login time is recorded only after the password check passes, using local server
            // time.
            await _userRepository.UpdateLastLoginAsync(request.Username, DateTime.Now);

            return UserMapper.ToDto(user);
        }

        private static bool VerifyPassword(string plainText, string storedHash)
        {
            using var sha = new SHA384Managed();
            // The password is hashed as UTF-16 bytes, so the stored value must be Base64 of
            // SHA-384 over that same encoding.
            byte[] bytes = sha.ComputeHash(Encoding.Unicode.GetBytes(plainText));
            string computed = Convert.ToBase64String(bytes);
            // A null stored hash becomes empty bytes, which never equal the 64-character Base64
            // form of a 48-byte digest.
            return CryptographicOperations.FixedTimeEquals(
                Encoding.UTF8.GetBytes(computed), Encoding.UTF8.GetBytes(storedHash ?? string.Empty));
        }
    }
}
