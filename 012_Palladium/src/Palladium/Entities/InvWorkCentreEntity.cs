/*
 * Represents a work centre with a code, a description and an inactive flag. Desc and IsInactive
 * pass their names to OnPropertyChanged on each set, while InvWCCode does not notify.
 */
namespace Palladium.Entities
{
    public class InvWorkCentreEntity:BaseEntity
    {
        public InvWorkCentreEntity() { }

        public string InvWCCode { get; set; }
        private string _description;
        public string Desc
        {
            get { return _description; }
            set
            {
                _description = value;
                OnPropertyChanged("Desc");
            }
        }

        /// <summary>
        /// _isInactive is a public auto-property, so assigning it directly bypasses the
        /// notification that IsInactive raises.
        /// </summary>
        public bool _isInactive { get; set; }
        public bool IsInactive
        {
            get { return _isInactive; }
            set
            {
                _isInactive = value;
                OnPropertyChanged("IsInactive");
            }
        }
    }
}
