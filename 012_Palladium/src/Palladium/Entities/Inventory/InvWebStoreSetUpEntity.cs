/*
 * Holds webstore settings for one part: webstore membership, inactive state, last update,
 * description, three category levels and a byte type. Only IsWebstoreItem notifies on change.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class InvWebStoreSetUpEntity : BaseEntity
    {
        public InvWebStoreSetUpEntity() { }

        /// <summary>
        /// Private auto-property that only backs IsWebstoreItem. WebstoreItemCheck is a separate
        /// flag that this setter does not touch.
        /// </summary>
        private bool _isWebstoreItem { get; set; }
        public bool IsWebstoreItem
        {
            get { return _isWebstoreItem; }
            set { _isWebstoreItem = value; OnPropertyChanged("IsWebstoreItem"); }
        }

        public bool WebstoreItemCheck { get; set; }
        public bool Inactive { get; set; }
        public DateTime LastUpdated { get; set; }
        public string PartNumber { get; set; }
        public string Desc { get; set; }
        public string Category { get; set; }
        public string SubCategory { get; set; }
        public string SubCategoryGroup { get; set; }
        public byte Type { get; set; }
        public bool OtherCmp { get; set; }
    }
}
