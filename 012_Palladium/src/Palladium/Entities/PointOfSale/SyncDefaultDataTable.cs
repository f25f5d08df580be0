namespace Palladium.Entities.PointOfSale
{
    /// <summary>
    /// Names a table, and its type, for default data sync.
    /// </summary>
    public class SyncDefaultDataTable
    {
        /// <summary>
        /// Table Name
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// Table Type
        /// </summary>
        public string TableType { get; set; }
    }
}
