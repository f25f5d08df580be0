/*
 * Defines seven classes that each hold the same Code, Description and byte Type trio. None derives
 * from BaseEntity or from the others, so they share no base type; moving a value between them
 * means copying each property, and changing one class's shape leaves the rest unchanged.
 */
namespace Palladium.Entities
{
    public class RptInvByLocationEntity
    {
        public string Code { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Type is a byte, so it holds 0 to 255.
        /// </summary>
        public byte Type { get; set; }
    }

    public class LocationEntity
    {

        public string Code { get; set; }
        public string Description { get; set; }
        public byte Type { get; set; }
    }

    public class RptInvLedgerSetupReportEntity
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public byte Type { get; set; }
    }

    public class RptInvPricelistTrackingReportEntity
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public byte Type { get; set; }
    }

    public class RptInvQtyEntity
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public byte Type { get; set; }
    }

    public class RptInvRepackingSetupReportEntity
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public byte Type { get; set; }
    }

    public class RptItemWhereUsedReportEntity
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public byte Type { get; set; }
    }
}
