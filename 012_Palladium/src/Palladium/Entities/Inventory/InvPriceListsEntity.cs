/*
 * Represents one price list's header: name and description, flags, tax code, status and an earlier
 * name. Every property keeps its own backing field and calls OnPropertyChanged from its setter.
 */
namespace Palladium.Entities.Inventory
{
    public class InvPriceListsEntity : BaseEntity
    {
        private string _priceList;
        private string _Description;
        private bool _Inactive;
        private bool _PriceIncl;
        private string _TaxCode;
        private string _status;
        private bool _IsPriceListImg;
        private string _OldPricelist;

        /// <summary>
        /// Has no explicit ": base()", but C# still runs the parameterless base constructor
        /// implicitly.
        /// </summary>
        public InvPriceListsEntity()
        {

        }
        public string strPricelist { get => _priceList; set { _priceList = value; OnPropertyChanged(nameof(strPricelist)); } }
        public string strDesc { get => _Description; set { _Description = value; OnPropertyChanged(nameof(strDesc)); } }
        public bool bitInactive { get => _Inactive; set { _Inactive = value; OnPropertyChanged(nameof(bitInactive)); } }
        public bool bitPriceIncl { get => _PriceIncl; set { _PriceIncl = value; OnPropertyChanged(nameof(bitPriceIncl)); } }
        public string strTaxCode { get => _TaxCode; set { _TaxCode = value; OnPropertyChanged(nameof(strTaxCode)); } }
        public string status { get => _status; set { _status = value; OnPropertyChanged("Status"); } }
        public bool IsPriceListImg { get => _IsPriceListImg; set { _IsPriceListImg = value; OnPropertyChanged(nameof(IsPriceListImg)); } }
        /// <summary>
        /// Has its own backing field, so setting strPricelist does not update it; an earlier name
        /// must be stored here separately.
        /// </summary>
        public string OldPricelist { get => _OldPricelist; set { _OldPricelist = value; OnPropertyChanged(nameof(OldPricelist)); } }

    }
}
