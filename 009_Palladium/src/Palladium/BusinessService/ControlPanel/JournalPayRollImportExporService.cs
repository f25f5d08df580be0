/*
 * Lookups used when importing journal payroll rows: it counts accounts with a given GL number, and
 * finds the active department that matches a department number and is linked to an account through
 * tblAccountsDept.
 */
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    public class JournalPayRollImportExporService : BaseService
    {
        
        /// <summary>
        /// Geting the Accounts by respective Account Number
        /// </summary>
        /// <param name="gLNumber"></param>
        /// <returns></returns>
        public int GetAccountsByGLNumber(string gLNumber)
        {
            // The count of matching tblAccount rows is returned, so 0 means the GL number is
            // unknown.
            return _dBContext.Repository<tblAccount>().Table()
                     .Where(x => x.intGLNumber == gLNumber.ToString()).Select(x => x.intGLNumber).Count();
        }
        /// <summary>
        /// Geting the Department Data based on Account and Dept Number
        /// </summary>
        /// <param name="Account"></param>
        /// <param name="Dept"></param>
        /// <returns></returns>
        public IEnumerable<DepartmentEntity> GetDataByAccDpt(string Account, string Dept)
        {
            // This stays an unexecuted query of the department numbers linked to the account. The
            // Contains below folds it into the department query as a subquery.
            var intDept = _dBContext.Repository<tblAccountsDept>().Table()
                       .Where(x => x.tblAccountsDeptB.intGLNumber == Account).Select(x => x.tblAccountsDeptB.intDept);
            // A non-numeric Dept throws FormatException, and a null Dept becomes 0. For example,
            // "12" becomes 12.
            int deptNo = Convert.ToInt32(Dept);
            // The result is empty when the department is inactive, not numbered deptNo, or not
            // linked to the account.
            return _dBContext.Repository<tblDepartment>().Table()
                   .Where(x => x.bitInactive == false && x.intDept == deptNo  && intDept.Contains(x.intDept))
                   .Select(x => new DepartmentEntity
                   {
                       Dept = x.intDept,
                       Description = x.strDesc
                   });
            
        }

    }
}
