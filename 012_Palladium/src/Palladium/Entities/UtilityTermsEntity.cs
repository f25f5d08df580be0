/*
 * Holds two term strings that notify on change, plus TermsCode, which is a plain auto-property.
 */
namespace Palladium.Entities
{
    public class UtilityTermsEntity : BaseEntity
    {
        public UtilityTermsEntity() { }

        #region Public Properties...
        private string _pPTerm { get; set; }
        public string PPTerm
        {
            get { return _pPTerm; }

            set
            {
                _pPTerm = value;
                OnPropertyChanged("PPTerm");
            }
        }

        private string _term { get; set; }
        public string Term
        {
            get { return _term; }

            set
            {
                _term = value;
                OnPropertyChanged("Term");
            }
        }
        /// <summary>
        /// Unlike PPTerm and Term, setting TermsCode raises no OnPropertyChanged notification, so a
        /// bound view is not told of the change.
        /// </summary>
        public string TermsCode { get; set; }
        #endregion

    }
}
