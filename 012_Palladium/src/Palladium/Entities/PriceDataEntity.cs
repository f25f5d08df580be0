/*
 * Holds a price list's code, description and inactive flag. Each setter stores the value in a
 * private backing property and then calls OnPropertyChanged with the property's name. Pricelist
 * and Desc carry data-annotation rules for required, non-empty text and a maximum length. These
 * rules are checked wherever validation runs, not by the setters.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities
{
    public class PriceDataEntity : BaseEntity
    {
        public PriceDataEntity()
        {

        }

        #region Pricelist
        private string _Pricelist { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter Price List")]
        [StringLength(10, ErrorMessage = "Price List can only have 10 characters")]
        [Display(Name = "Price List")]
        public string Pricelist
        {
            get { return _Pricelist; }
            set
            {
                _Pricelist = value;
                // The name is passed as a string literal, so renaming the property without editing
                // this string leaves the notification under the old name.
                OnPropertyChanged("Pricelist");
            }
        }
        #endregion

        #region Description
        private string _Desc { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter Description")]
        [StringLength(25, ErrorMessage = "Description can only have 25 characters")]
        public string Desc
        {
            get { return _Desc; }
            set
            {
                _Desc = value;
                OnPropertyChanged("Desc");
            }
        }
        #endregion
        #region Inactive
        private bool _Inactive { get; set; }
        public bool Inactive
        {
            get { return _Inactive; }
            set
            {
                _Inactive = value;

                OnPropertyChanged("Inactive");
            }
        }
        #endregion
    }
}
