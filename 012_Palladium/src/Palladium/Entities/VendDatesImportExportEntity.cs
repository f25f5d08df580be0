/*
 * Holds one date range keyed by a Guid, with DisplayDate kept as a separate string. No property
 * notifies on change.
 */
using System;
namespace Palladium.Entities
{
    public class VendDatesImportExportEntity : BaseEntity
    {
        public Guid PriceBasedID { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime FinishDate { get; set; }
        public string DisplayDate { get; set; }
   

        public VendDatesImportExportEntity (){}
    }
}
