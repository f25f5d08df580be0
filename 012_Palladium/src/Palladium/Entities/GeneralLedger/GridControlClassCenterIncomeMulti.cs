/*
 * Wraps a single level string that raises a change notification when set.
 */
namespace Palladium.Entities.GeneralLedger
{
   public class GridControlClassCenterIncomeMulti:BaseEntity
    {
        string _strLevel;
        public string strLevel {

            get
            {
                return _strLevel;
            }set {
                _strLevel = value;
                // No equality check, so assigning the same value notifies again.
                OnPropertyChanged("strLevel") ;
               
            }
        }
    }
}
