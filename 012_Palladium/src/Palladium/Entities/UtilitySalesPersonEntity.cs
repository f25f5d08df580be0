/*
 * Carries a sales person's code, name and inactive flag for binding; each setter stores its value
 * and then raises OnPropertyChanged with the property's own name.
 */
namespace Palladium.Entities
{
    public class UtilitySalesPersonEntity : BaseEntity
    {
        public UtilitySalesPersonEntity() { }

        #region Public Properties...
        private string _code { get; set; }
        public string Code
        {
            get { return _code; }

            set
            {
                _code = value;
                OnPropertyChanged("Code");
            }
        }

        private string _salesName { get; set; }
        public string SalesName
        {
            get { return _salesName; }

            set
            {
                _salesName = value;
                OnPropertyChanged("SalesName");
            }
        }

        /// <summary>
        /// A plain bool, so a new instance reads as active (false) until Inactive is set.
        /// </summary>
        private bool _inactive { get; set; }
        public bool Inactive
        {
            get { return _inactive; }

            set
            {
                _inactive = value;
                OnPropertyChanged("Inactive");
            }
        }
        #endregion

    }
}
