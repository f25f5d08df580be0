/*
 * Splits the serial and lot records touched by a transfer into lists for the source and the
 * destination location. Tracking rows for out and in, plus lot and serial rows to update, are kept
 * per side. Lot rows to insert exist only for the destination.
 */
using Palladium.Entities.AccountsReceivable;
using System.Collections.Generic;


namespace Palladium.Entities.Inventory
{
   public class InvTransferSerialLotExtEntity
    {
        public List<SerialNumberTrackingEntity> SerialNumberTrackingEntityTransferOut { get; set; }
        public List<InvLotExtEntity> InvLotExtEntityForUpdateFromLocation { get; set; }
        public List<InvSerialExtEntity> InvSerialExtEntityForUpdateFromLocation { get; set; }
        public List<SerialNumberTrackingEntity> SerialNumberTrackingEntityTransferIn { get; set; }
        public List<InvLotExtEntity> InvLotExtEntityForUpdateToLocation { get; set; }
        public List<InvLotExtEntity> InvLotExtEntityForInsertToLocation { get; set; }
        public List<InvSerialExtEntity> InvSerialExtEntityForUpdateToLocation { get; set; }
    }
}
