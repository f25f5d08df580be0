/*
 * Reads and maintains custom report records (name, description, module number, path) through the
 * shared _dBContext inherited from BaseService. The listing method projects the tblCustRpt
 * repository table with LINQ. Adding and editing run the CustRptInsert and CustRptUpdate stored
 * procedures inside a TransactionScope, paging runs GetCustRptsDataList, and deleting goes through
 * the repository by name. The procedure-based methods follow one order on the shared context: set
 * ProcedureName, call CreateParameters, add parameters, execute, then Save where data changes.
 * Every catch block only rethrows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService.ControlPanel
{
    public class CustRptService : BaseService
    {
        /// <summary>
        /// custrpt service constructor
        /// </summary>
        public CustRptService()
            : base(false)
        {
        }

        /// <summary>
        /// Builds a deferred query: Select and OrderBy run only when the caller enumerates the
        /// result, so a database error raised then falls outside this try block. Rows are sorted by
        /// Name in ascending order.
        /// </summary>
        public IEnumerable<CustRptEntity> GetAllCustRpts()
        {
            try
            {
                return (_dBContext.Repository<tblCustRpt>().Table().Select(custrpt => new CustRptEntity
                {
                    Name = custrpt.strName,
                    Desc = custrpt.strDesc,
                    Module = custrpt.intModule,
                    Path = custrpt.strPath
                })).OrderBy(j => j.Name);
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        public string AddCustRpt(CustRptEntity custRptEntity)
        {
            try
            {
                // Save and Complete run only after the procedure call succeeds; if anything throws
                // first, the scope is disposed without Complete and the work enlisted in it is
                // rolled back. The fixed string "Done" is the only value returned.
                using (TransactionScope trans = new TransactionScope())
                {
                    _dBContext.ProcedureName = "CustRptInsert";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strName", custRptEntity.Name);
                    _dBContext.AddParameters("strDesc", custRptEntity.Desc);
                    _dBContext.AddParameters("intModule", custRptEntity.Module);
                    _dBContext.AddParameters("strPath", custRptEntity.Path);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    trans.Complete();
                    return "Done";

                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        public string EditCustRpt(CustRptEntity custRptEntity)
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    _dBContext.ProcedureName = "CustRptUpdate";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strName", custRptEntity.Name);
                    _dBContext.AddParameters("strDesc", custRptEntity.Desc);
                    _dBContext.AddParameters("intModule", custRptEntity.Module);
                    _dBContext.AddParameters("strPath", custRptEntity.Path);
                    // Unlike the insert, the update also sends OldName, so the procedure receives
                    // both the previous name and the new Name.
                    _dBContext.AddParameters("strOldName",custRptEntity.OldName);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    trans.Complete();
                    return "Done";

                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        public IEnumerable<CustRptEntity> GetCustRptsDataList(int pageNumber, int pagesize)
        {
            try
            {
                // PageNumber and Pagesize are passed to the procedure unchanged; no paging
                // arithmetic is done here.
                _dBContext.ProcedureName = "GetCustRptsDataList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PageNumber", pageNumber);
                _dBContext.AddParameters("Pagesize", pagesize);
                return _dBContext.ExecWithStoreProcedure<CustRptEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        public bool DeleteCustRpt(string name)
        {
            try
            {
                bool ResponseBack = false;
                // A null from GetByID means no row has that name; the method then returns false
                // without calling Delete or Save. A found row is deleted, saved, and true is
                // returned.
                var custrpt = _dBContext.Repository<tblCustRpt>().GetByID(name);
                if (custrpt != null)
                {
                    _dBContext.Repository<tblCustRpt>().Delete(name);
                    ResponseBack = true;
                    _dBContext.Save();
                }
                else
                {
                    return ResponseBack;
                }
                return ResponseBack;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
    }
}
