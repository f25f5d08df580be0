/*
 * Counts rows of the tblAccountsSec repository reached through the inherited _dBContext: all rows,
 * rows with one GL number, or rows with both a GL number and a user name.
 */
using System.Linq;
using Palladium.Model;

namespace Palladium.BusinessService.ControlPanel
{
    public class AccountsSecService : BaseService
    {
        public AccountsSecService() : base(false)
        { }


        public int GetTotalCountFromAccountSec()
        {
            return _dBContext.Repository<tblAccountsSec>().Table().Count();
        }

        public int GetTotalCountFromAccountSecByGLNUmber(string glNumber)
        {
            // Returns 0 when no row has this GL number.
            var count = _dBContext.Repository<tblAccountsSec>().Table().Where(x => x.intGLNumber == glNumber).Count();
            return count;
        }

        public int GetCountAccountSecByGLNUmberAndUserName(string glNumber, string userName)
        {
            // Both conditions must hold, so a row with this GL number but another user name is not
            // counted.
            var count = _dBContext.Repository<tblAccountsSec>().Table().Where(x => x.intGLNumber == glNumber && x.strUserName == userName).Count();
            return count;
        }
    }
}
