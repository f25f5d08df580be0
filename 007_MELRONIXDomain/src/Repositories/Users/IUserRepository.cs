/*
 * Fetches a user by username and records the last login time.
 */
using MELRONIX.Domain.Persistence.Users.Users;

namespace MELRONIX.Domain.Repositories.Users;

public interface IUserRepository
{
    Task<User> GetByUsernameAsync(string username);
    Task UpdateLastLoginAsync(string username, DateTime lastLogin);
}
