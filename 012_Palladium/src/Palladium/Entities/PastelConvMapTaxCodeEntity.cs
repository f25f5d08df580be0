/*
 * Maps one tax name to a purchase account and a sales account, each with a description. Each
 * public property stores into a private auto-property and passes its own name to
 * OnPropertyChanged. The Required and StringLength attributes apply only when a validator runs, so
 * the setters accept any value, null included.
 */
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities
{
    /// <summary>
    /// Maps one tax name to its purchase and sales accounts and their descriptions. All five values
    /// must be filled in.
    /// </summary>
    public class PastelConvMapTaxCodeEntity : BaseEntity
    {
        /// <summary>
        /// Nothing is set here, so all five strings start as null and each fails its Required check
        /// until it is filled.
        /// </summary>
        public PastelConvMapTaxCodeEntity()
        {

        }
       #region TaxName
        private string _taxName { get; set; }
        /// <summary>
        /// Only the tax name has a length limit of 50. The account values and descriptions can be
        /// any length.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter Tax Name")]
        [StringLength(50, ErrorMessage = "Tax Name can only have 50 characters")]
        public string TaxName
        {
            get
            {
                return _taxName;
            }
            set
            {
                // A 51-character tax name is still stored and notified. Only a later validation
                // run reports the 50-character limit.
                _taxName = value;
                OnPropertyChanged("TaxName");
            }
        }
        #endregion
        #region AccountAP
        private string _accountAP { get; set; }
        /// <summary>
        /// AllowEmptyStrings=false makes a value made only of spaces fail just as an empty one
        /// does.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter Account AP")]
        public string AccountAP
        {
            get
            {
                return _accountAP;
            }
            set
            {
                _accountAP = value;
                OnPropertyChanged("AccountAP");
            }
        }
        #endregion
        #region AcctDescPurchases
        private string _acctDescPurchases { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter Account Desc Purchases")]
        public string AcctDescPurchases
        {
            get
            {
                return _acctDescPurchases;
            }
            set
            {
                _acctDescPurchases = value;
                OnPropertyChanged("AcctDescPurchases");
            }
        }
        #endregion
        #region AccountAR
        private string _accountAR { get; set; }
        /// <summary>
        /// The purchase and sales sides are independent. Filling AccountAP does not fill AccountAR
        /// or either description.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter Account AR")]
        public string AccountAR
        {
            get
            {
                return _accountAR;
            }
            set
            {
                _accountAR = value;
                OnPropertyChanged("AccountAR");
            }
        }
        #endregion
        #region AcctDescSales
        private string _acctDescSales { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter Account Desc Sales")]
        public string AcctDescSales
        {
            get
            {
                return _acctDescSales;
            }
            set
            {
                _acctDescSales = value;
                OnPropertyChanged("AcctDescSales");
            }
        }
        #endregion
    }
}
