/*
 * Describes one row of an item's location tab: location identity, stock quantities by kind,
 * account sets, bin, access and per-user bin data. Five properties (AccountSets, BinLocation,
 * Active, IsEnableLoc and Inactive) keep backing fields and pass their own name to BaseEntity's
 * OnPropertyChanged on every set. The rest are auto-properties that notify nothing, so a bound
 * view sees their changes only when it rereads the object.
 */
using Palladium.Entities.Inventory;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Palladium.Entities
{
    public class InvLocationTabCustomEntity : BaseEntity
    {
        /// <summary>
        /// Backing fields for the notifying properties; writing a field directly skips the
        /// OnPropertyChanged call.
        /// </summary>
        private string _accountSets;
        private string _binLocation;
        private bool _active;
        private bool _isEnableLoc;
        private bool _inactive;

        public string LocationName { get; set; }
        public string LocationDescription { get; set; }
        public int LocationType { get; set; }
        /// <summary>
        /// Notifies on every assignment, including one that repeats the current value, because no
        /// equality check is made. The literal passed must stay equal to the property name, so a
        /// rename has to update both.
        /// </summary>
        public string AccountSets
        {
            get { return _accountSets; }
            set
            {
                _accountSets = value;
                OnPropertyChanged("AccountSets");
            }
        }
        public string BinLocation
        {
            get { return _binLocation; }
            set
            {
                _binLocation = value;
                OnPropertyChanged("BinLocation");
            }
        }
        public decimal Available { get; set; }
        public decimal SalesOrder { get; set; }
        public decimal OnHand { get; set; }
        public decimal TransferOrders { get; set; }
        public decimal GIT { get; set; }
        public decimal PurchaseOrder { get; set; }
        public decimal WIP { get; set; }
        public decimal Value { get; set; }
        /// <summary>
        /// Active and Inactive are independent fields, and setting one does not change the other,
        /// so callers using both must set them together.
        /// </summary>
        public bool Active {
            get { return _active; }
            set
            {
                _active = value;
                OnPropertyChanged("Active");
            }
        }
        public bool IsEnableLoc
        {
            get { return _isEnableLoc; }
            set
            {
                _isEnableLoc = value;
                OnPropertyChanged("IsEnableLoc");
            }
        }
        public bool Inactive
        {
            get { return _inactive; }
            set
            {
                _inactive = value;
                OnPropertyChanged("Inactive");
            }
        }
        public bool Default { get; set; }
        public int Access { get; set; }
        public string UserName { get; set; }
        public string DisplayLocationType { get; set; }
        public string DisplayValue { get; set; }
        public decimal MaximumQty { get; set; }
        public decimal Manufacture { get; set; }
        public bool IsAllowed { get; set; }
        /// <summary>
        /// InvBinForLocationEntities and UserData are not created here and stay null until
        /// assigned.
        /// </summary>
        public ObservableCollection<InvBinForLocationEntity> InvBinForLocationEntities { get; set; }
        public string SelectedAcctSetList { get; set; }
        public string Type { get; set; }
        public string PartNumber { get; set; }
        public decimal Allocated { get; set; }
        public List<InvExtBinEntity> UserData { get; set; }
    }
}
