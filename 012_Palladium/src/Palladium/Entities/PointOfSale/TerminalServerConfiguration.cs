/*
 * Holds the server ID, server name, user name, password and database name for a terminal's server
 * connection.
 */
using Palladium.Entities;

namespace Palladium.Entities.PointOfSale
{
    public class TerminalServerConfiguration
    {
        public int ServerId { get; set; }
        public string ServerName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Database { get; set; }
    }
}
