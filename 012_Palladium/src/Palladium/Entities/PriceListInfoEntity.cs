/*
 * Holds one price-list entry for a part: selling price, estimated local and import costs with
 * their previous values, a date range, unit and an effective-date selection. Unit, EffectiveDate
 * and SelectedEffectiveDate notify through OnPropertyChanged; the others are auto-properties.
 */
using System;
using System.Collections.ObjectModel;

namespace Palladium.Entities
{
    public class PriceListInfoEntity : BaseEntity
    {
        public string PartNumber { get; set; }
        public string Pricelist { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public Guid GuidData { get; set; }
        public decimal Selling { get; set; }
        public decimal EstLocalCost { get; set; }
        /// <summary>
        /// The *Old values and OldSelling are kept beside the current ones. Nothing here compares
        /// old with new or sets IsUpdatedInDB.
        /// </summary>
        public decimal EstLocalCostOld { get; set; }
        public decimal EstImportCost { get; set; }
        public decimal EstImportCostOld { get; set; }
        public decimal OldSelling { get; set; }
        private string _unit;
        public string Unit
        {
            get { return _unit; }
            set
            {
                _unit = value;
                OnPropertyChanged("Unit");
            }
        }
        public bool IsStockUnit { get; set; }
        public bool IsUpdatedInDB { get; set; }
        private ObservableCollection<string> _EffectiveDate;
        /// <summary>
        /// EffectiveDate is not created here and is null until assigned. Replacing the collection
        /// notifies, but adding items to it raises nothing from this class.
        /// </summary>
        public ObservableCollection<string> EffectiveDate
        {
            get { return _EffectiveDate; }
            set { _EffectiveDate = value; OnPropertyChanged("EffectiveDate"); }
        }
        private string _SelectedEffectiveDate;
        /// <summary>
        /// SelectedEffectiveDate is a plain string and is not checked against EffectiveDate's
        /// contents.
        /// </summary>
        public string SelectedEffectiveDate
        {
            get { return _SelectedEffectiveDate; }
            set { _SelectedEffectiveDate = value; OnPropertyChanged("SelectedEffectiveDate"); }
        }
    }
}
