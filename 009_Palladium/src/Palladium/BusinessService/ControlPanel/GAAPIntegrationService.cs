/*
 * Lists, counts and deletes GAAP store records through stored procedures on the _dBContext
 * inherited from BaseService. Each method follows the same order: it names the procedure, creates
 * the parameters, adds them and executes. The list is read one page at a time, using PageNumber
 * and PageSize, and both the list and the count take a Search value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities.CommonEntity.GAAP;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService.ControlPanel
{
    public class GAAPIntegrationService : BaseService
    {
        public GAAPIntegrationService() : base(false)
        {

        }

        public IEnumerable<GAAPStoreEntity> GetGAAPStoreList(int pageNumber, int pageSize,string searchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetGAAPStoreList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PageNumber", pageNumber);
                _dBContext.AddParameters("PageSize", pageSize);
                // The cast to object lets ?? combine a string with DBNull. A null search becomes a
                // database NULL, while an empty string is sent as it is.
                _dBContext.AddParameters("Search", searchText ?? (object)DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<GAAPStoreEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public int GetGAAPIntegrationDataCount(string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetGAAPIntegrationDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Search", SearchText ?? (object)DBNull.Value);
                // FirstOrDefault turns an empty result into 0.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch(Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Runs without a TransactionScope or a catch block and returns "Done" once Save finishes.
        /// </summary>
        public string DeleteGAAPStore(long storeId)
        {
            _dBContext.ProcedureName = "DeleteGAAPStoreByStoreId";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("StoreId", storeId);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return "Done";
        }
    }
}
