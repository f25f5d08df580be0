/*
 * Bundles serial and lot extension records, split into separate update and insert lists, together
 * with serial tracking rows. It is not a BaseEntity, and every list stays null until a caller
 * assigns it.
 */
using System.Collections.Generic;

namespace Palladium.Entities
{
   public class InvoiceSeialLotExtEntity
    {
        public List<InvSerialExtEntity> InvSerialExtEntityForUpdate { get; set; }
        public List<InvSerialExtEntity> InvSerialExtEntityForInsert { get; set; }

        public List<InvLotExtEntity> InvLotExtEntityForUpdate { get; set; }
        public List<InvLotExtEntity> InvLotExtEntityForInsert { get; set; }
        public List<SerialNumberTrackingEntity> SerialNumberTrackingEntity { get; set; }
    }
}
