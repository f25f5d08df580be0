/*
 * Groups the values for editing one inventory location: the location entity, its tax line, edit
 * flag and old name, and security settings with allowed users and bin locations. No collection is
 * initialised here, so each stays null until assigned.
 */
using System.Collections.ObjectModel;

namespace Palladium.Entities
{
    public class InvLocationHelper : BaseEntity
    {
        public NorreLio.Obberen.Common.Tax.clTaxLine clTaxLine { get; set; }
        public InventoryLocationEntity invlocationEntity { get; set; }
        public string oldInvLocationName { get; set; }
        public bool isEdit { get; set; }
        public bool chkEnableSecurity { get; set; }
        public ObservableCollection<UserEntity> allowedUserEntities { get; set; }
        public int allowedUserCount { get; set; }
        public string allowedUserCommaSeprated { get; set; }
        public ObservableCollection<InvBinLocEntity> InvBinLocSecList { get; set; }
    }
}
