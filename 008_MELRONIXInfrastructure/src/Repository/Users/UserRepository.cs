/*
 * Reads and updates user rows by exact user name, with each method creating and disposing its own
 * context.
 */
using System;
using System.Threading.Tasks;
using MELRONIX.Domain.Persistence.Users;
using MELRONIX.Domain.Persistence.Users.Users;
using MELRONIX.Domain.Repositories.Users;
using MELRONIX.Infrastructure.Data.Persistence;
using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Repository.Users
{
    public class UserRepository : IUserRepository
    {
        private readonly IDbConnectionProvider _conn;

        public UserRepository(IDbConnectionProvider conn)
        {
            _conn = conn ?? throw new ArgumentNullException(nameof(conn));
        }

        public async Task<User> GetByUsernameAsync(string username)
        {
            using var ctx = _conn.CreateContext();
            var user = await ctx.Users
                .AsNoTracking()
                .FirstOrDefaultAsync(u => u.strUserName == username);
            // Never returns null: an unknown user name yields a default-constructed User, so
            // callers must check its fields rather than test for null.
            return user ?? new User();
        }

        public async Task UpdateLastLoginAsync(string username, DateTime lastLogin)
        {
            using var ctx = _conn.CreateContext();
            // Tracked, unlike the read above, so the change to dteLastLogin is picked up by
            // SaveChangesAsync.
            var user = await ctx.Users
                .FirstOrDefaultAsync(u => u.strUserName == username);
            // An unknown user name is a silent no-op with no save and no error.
            if (user is not null)
            {
                user.dteLastLogin = lastLogin;
                await ctx.SaveChangesAsync();
            }
        }
    }
}
