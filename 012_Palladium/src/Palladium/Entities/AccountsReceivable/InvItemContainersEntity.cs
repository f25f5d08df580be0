/*
 * Holds a container item entry for a part in a location: quantities, pack size, rounding settings
 * and an optional Guid. PartNumber, Description, PackSize and SelectedRoundUp raise change notices
 * on every set, even for an unchanged value; the other properties are plain.
 */
using System;

namespace Palladium.Entities.AccountsReceivable
{
    public class InvItemContainersEntity : BaseEntity
    {
        #region Private Properties

        private string _partNumber;
        private string _description;
        private string _selectedRoundUp;

        #endregion

        #region Public Properties

        public string PartNumber
        {
            get { return _partNumber; }
            set
            {
                _partNumber = value;
                OnPropertyChanged("PartNumber");
            }
        }
        public string ItemNumber { get; set; }
        public string LocationDesc { get; set; }
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                OnPropertyChanged("Description");
            }
        }
        public decimal Quantity { get; set; }
        public decimal ContainerItems { get; set; }
        public string LocationName { get; set; }
        public bool IsRoundUp { get; set; }
        public int DecimalQuantity { get; set; }
        /// <summary>
        /// Nullable, so an entry can exist with no Guid assigned.
        /// </summary>
        public Guid? IdGuid { get; set; }



        /// <summary>
        /// A public auto-property backing PackSize; writing it directly skips the PackSize notice.
        /// </summary>
        public decimal _packSize { get; set; }
        public decimal PackSize
        {
            get { return _packSize; }
            set
            {
                _packSize = value;
                OnPropertyChanged("PackSize");
            }
        }
        /// <summary>
        /// RoundingDecimals and DecimalQuantity are ints with no range check here, so negatives are
        /// kept.
        /// </summary>
        public int RoundingDecimals { get; set; }
        public decimal DefSaleQty { get; set; }
        /// <summary>
        /// A string, separate from the bool IsRoundUp; setting one does not change the other.
        /// </summary>
        public string SelectedRoundUp
        {
            get { return _selectedRoundUp; }
            set
            {
                _selectedRoundUp = value;
                OnPropertyChanged("SelectedRoundUp");
            }
        }

        #endregion

        #region Constructors

        public InvItemContainersEntity()
        {

        }

        #endregion
    }
}
