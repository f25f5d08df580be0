/*
 * Pairs an account string with its description; each setter stores the value first and then calls
 * the inherited OnPropertyChanged with the property's own name, so a handler reading the property
 * sees the new value.
 */
namespace Palladium.Entities.GeneralLedger
{
    public class AccountInDept : BaseEntity
    {
        private string m_Account;
        public string Account
        {
            get { return m_Account; }
            set { m_Account = value; OnPropertyChanged("Account"); }
        }

        private string m_Description;
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; OnPropertyChanged("Description"); }
        }
    }
}
