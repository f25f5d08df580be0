/*
 * One entry in a terminal server list, carrying only the server name.
 */
namespace Palladium.Entities.PointOfSale
{
    public class TerminalServerListEntity : BaseEntity
    {
        public string ServerName { get; set; }
    }
}
