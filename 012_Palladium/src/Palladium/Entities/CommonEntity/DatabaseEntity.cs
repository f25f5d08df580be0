/*
 * Pairs a database name with a one-byte user access value.
 */
namespace Palladium.Entities.CommonEntity
{
    public class DatabaseEntity : BaseEntity
    {
        public string DatabaseName { get; set; }
        public byte UserAccess { get; set; }
    }
}
