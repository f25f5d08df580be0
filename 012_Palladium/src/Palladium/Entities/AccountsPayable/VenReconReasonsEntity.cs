/*
 * Reconciliation reason on BaseEntity: an ID, a name and an inactive flag. Each setter stores into
 * its private backing member, then calls OnPropertyChanged with the public property's name, so
 * every edit made through these properties is reported.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class VenReconReasonsEntity : BaseEntity
    {
        private long _lngID;
        public long lngID
        {
            get { return _lngID; }
            set
            {
                _lngID = value;
                OnPropertyChanged(nameof(lngID));
            }
        }

        private string _strName;
        public string strName
        {
            get { return _strName; }
            set
            {
                _strName = value;
                OnPropertyChanged(nameof(strName));
            }
        }

        /// <summary>
        /// _bitInactive is a private auto-property rather than a field, used only as the store
        /// behind bitInactive.
        /// </summary>
        private bool _bitInactive { get; set; }
        public bool bitInactive
        {
            get { return _bitInactive; }
            set
            {
                _bitInactive = value;
                OnPropertyChanged(nameof(bitInactive));
            }
        }
    }
}
