/*
 * Holds the general ledger settings for the conversion: a free selection string, the AP and AR
 * period indicators, each kept as an item and a display text, and the begin and end of last year.
 * Each setter stores its value into a private auto-property and then passes its own name to
 * OnPropertyChanged. All members except Selection carry a Required attribute, and these are read
 * only when a validator runs, so assigning null never throws.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities
{
    /// <summary>
    /// Holds the general ledger period settings needed before transactions are converted.
    /// </summary>
    public class PastelConvGLTransactionsEntity : BaseEntity
    {
        /// <summary>
        /// Nothing is set here. The four strings and both dates start as null, so all six required
        /// members fail validation until they are assigned, while Selection passes.
        /// </summary>
        public PastelConvGLTransactionsEntity()
        {

        }
        #region Selection
        private string _selection { get; set; }
        /// <summary>
        /// Selection has no attribute, so null, empty or any text passes validation.
        /// </summary>
        public string Selection
        {
            get
            {
                return _selection;
            }
            set
            {
                _selection = value;
                OnPropertyChanged("Selection");
            }
        }
        #endregion
        #region APDropDownItem
        private string _apDropDownItem { get; set; }
        /// <summary>
        /// The item and its display text carry the same required message, so either one left empty
        /// gives the user the same prompt.
        /// </summary>
        [Required(AllowEmptyStrings=false, ErrorMessage="Please select AP GL Period indicator")]
        public string APDropDownItem
        {
            get
            {
                return _apDropDownItem;
            }
            set
            {
                // Setting the item does not set the display text. With APDropDownItem filled and
                // APDropDownText still null, validation still reports the text's message.
                _apDropDownItem = value;
                OnPropertyChanged("APDropDownItem");
            }
        }
        #endregion
        #region APDropDownText
        private string _apDropDownText { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please select AP GL Period indicator")]
        public string APDropDownText
        {
            get
            {
                return _apDropDownText;
            }
            set
            {
                _apDropDownText = value;
                OnPropertyChanged("APDropDownText");
            }
        }
        #endregion
        #region ARDropDownItem
        private string _arDropDownItem { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please select AR GL Period indicator")]
        public string ARDropDownItem
        {
            get
            {
                return _arDropDownItem;
            }
            set
            {
                _arDropDownItem = value;
                // The AR pair mirrors the AP pair with its own message, and it is independent of
                // it: a filled AP pair does not satisfy the AR checks.
                OnPropertyChanged("ARDropDownItem");
            }
        }
        #endregion
        #region ARDropDownText
        private string _arDropDownText { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please select AR GL Period indicator")]
        public string ARDropDownText
        {
            get
            {
                return _arDropDownText;
            }
            set
            {
                _arDropDownText = value;
                OnPropertyChanged("ARDropDownText");
            }
        }
        #endregion
        #region LastYearBegan
        private DateTime? _lastYearBegan { get; set; }
        /// <summary>
        /// For a nullable DateTime, Required fails only when the value is null. AllowEmptyStrings
        /// has no effect on a non-string. Nothing here checks that the year end falls after the
        /// year began.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter GL Last Year Began")]
        public DateTime? LastYearBegan
        {
            get
            {
                return _lastYearBegan;
            }
            set
            {
                // Null is stored as given. It is accepted here and reported only when validation
                // runs.
                _lastYearBegan = value;
                OnPropertyChanged("LastYearBegan");
            }
        }
        #endregion
        #region LastYearEnd
        private DateTime? _lastYearEnd { get; set; }
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter GL Last Year End")]
        public DateTime? LastYearEnd
        {
            get
            {
                return _lastYearEnd;
            }
            set
            {
                // An end date earlier than the begin date is stored and notified with no error.
                _lastYearEnd = value;
                OnPropertyChanged("LastYearEnd");
            }
        }
        #endregion
    }
}
