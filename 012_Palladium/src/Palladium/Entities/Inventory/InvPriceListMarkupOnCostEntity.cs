/*
 * Describes one markup-on-cost setting for a price list: a base price ID, names for the list and
 * its category, a type number and a master ID. Each setter stores to its backing field and then
 * calls OnPropertyChanged without comparing the old and new values.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class InvPriceListMarkupOnCostEntity:BaseEntity
    {
        private Guid _uidPriceBaseId;
        private string _strPriceList;
        private string _strPricelistCategory;
        private int _intPricelistType;
        private int _intPricelistMasterId;

        public InvPriceListMarkupOnCostEntity():base()
        {

        }

        public Guid uidPriceBaseId { get => _uidPriceBaseId; set { _uidPriceBaseId = value; OnPropertyChanged(nameof(uidPriceBaseId)); } }
        public string strPriceList { get => _strPriceList; set { _strPriceList = value; OnPropertyChanged(nameof(strPriceList)); } }
        public string strPricelistCategory { get => _strPricelistCategory; set { _strPricelistCategory = value; OnPropertyChanged(nameof(strPricelistCategory)); } }
        public int intPricelistType { get => _intPricelistType; set { _intPricelistType = value; OnPropertyChanged(nameof(intPricelistType)); } }
        public int intPricelistMasterId { get => _intPricelistMasterId; set { _intPricelistMasterId = value; OnPropertyChanged(nameof(intPricelistMasterId)); } }
    }
}
