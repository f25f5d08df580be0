/*
 * Reads the database server's machine name by running a raw scalar query on the connection
 * underneath a context supplied through IDbConnectionProvider.ExecuteAsync.
 */
using System;
using System.Threading.Tasks;
using MELRONIX.Domain.Repositories.Server;
using MELRONIX.Infrastructure.Data.Persistence;
using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Repository.Server
{
    public class ServerRepository : IServerRepository
    {
        private readonly IDbConnectionProvider _conn;

        public ServerRepository(IDbConnectionProvider conn)
        {
            _conn = conn ?? throw new ArgumentNullException(nameof(conn));
        }

        public async Task<string> GetMachineNameAsync()
        {
            return await _conn.ExecuteAsync(async ctx =>
            {
                var dbConn = ctx.Database.GetDbConnection();
                // GetDbConnection hands back the context's connection without opening it, and an
                // ADO command needs an open one.
                await dbConn.OpenAsync();
                using var cmd = dbConn.CreateCommand();
                cmd.CommandText = "SELECT CAST(SERVERPROPERTY('MachineName') AS NVARCHAR(256))";
                var result = await cmd.ExecuteScalarAsync();
                // A SQL NULL arrives as DBNull, whose ToString is empty, so callers get "" rather
                // than null in either case.
                return result?.ToString() ?? "";
            });
        }
    }
}
