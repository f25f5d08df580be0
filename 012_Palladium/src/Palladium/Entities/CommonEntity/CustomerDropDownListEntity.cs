/*
 * Holds lookup collections for binding to the customer form. ObservableCollection raises change
 * notifications when items are added or removed, but this class raises none itself, so replacing a
 * whole collection is not announced to bound controls.
 */
using System.Collections.ObjectModel;

namespace Palladium.Entities.CommonEntity
{
    /// <summary>
    /// Gathers every lookup list that the customer form needs into one object. No list is created
    /// here, so any of them can be null until it is loaded.
    /// </summary>
    public class CustomerDropDownListEntity
    {
        public ObservableCollection<ProvinceEntity> Provinces { get; set;}
        public ObservableCollection<CountryEntity> Countries { get; set;}
        public ObservableCollection<CurrencyEntity> Currencies { get; set;}
        /// <summary>
        /// SalesPersons and DeliveryMethods hold bare text, so a selection is matched by its string
        /// value rather than by an id.
        /// </summary>
        public ObservableCollection<string> SalesPersons { get; set;}
        public ObservableCollection<string> DeliveryMethods { get; set; }
        public ObservableCollection<DeliveryRoutesEntity> DeliveryRoutes { get; set; }
        public ObservableCollection<JobTitleEntity> JobTitles { get; set; }
        public ObservableCollection<TradeDiscountMatrixEntity> TradeDiscountMatrix { get; set; }
        public ObservableCollection<ValueBasedEntity> ValueBasedEntities { get; set; }
        public ObservableCollection<FormDocsEntity> FormDocsEntities { get; set; }
        public ObservableCollection<string> Departments { get; set; }
        public ObservableCollection<TermEntity> Terms { get; set; }
        public ObservableCollection<TenderTypesEntity> TenderTypes { get; set; }
        public ObservableCollection<PriceDataEntity> Pricelists { get; set; }
        public ObservableCollection<CustomerCategoriesEntity> Categories { get; set; }
        public ObservableCollection<TaxCodeEntity> TaxCodes { get; set; }
        /// <summary>
        /// The items are TaxDefEntity records, not a separate authority type.
        /// </summary>
        public ObservableCollection<TaxDefEntity> TaxAuthorities { get; set; }
        /// <summary>
        /// TaxExemptions and TaxWTExemptions are separate string lists, so filling one leaves the
        /// other unchanged.
        /// </summary>
        public ObservableCollection<string> TaxExemptions { get; set; }
        public ObservableCollection<string> TaxWTExemptions { get; set; }

    }
}
