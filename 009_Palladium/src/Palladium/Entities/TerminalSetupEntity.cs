namespace Palladium.Entities
{
    /// <summary>
    /// A point-of-sale terminal and the SQL Server that holds its offline database.
    /// </summary>
    public class TerminalSetupEntity
    {
        public int TerminalId { get; set; }
        public string TerminalCode { get; set; }
        public string Description { get; set; }
        public string ServerName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
