/*
 * Reads sales-person setup data for accounts receivable. Each method names a stored procedure on
 * the inherited database context, adds its parameters, and returns the procedure's rows mapped to
 * an entity type. LoadItems returns setup rows filtered by search and inactive flags.
 * GetSalesPersonsListReportData returns report rows for an item list. Both methods use the one
 * shared context, so each call runs CreateParameters before it adds any of its own parameters.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Model;
using System.Data.Entity.Infrastructure;
using Palladium.Model.DBContext;
using Palladium.Common.Shared;
using Palladium.Entities.AccountsReceivable;


namespace Palladium.BusinessService.AccountsReceivable
{
    public class SalesPersonsSetupService : BaseService
    {
        public SalesPersonsSetupService() : base(false)
        {
        }

        #region Public Methods

        /// <summary>
        /// The two flags and the search text go to rpARGetSalesPersonsSetup unchanged, and that
        /// procedure decides how they filter the rows.
        /// </summary>
        public IEnumerable<SalesPersonsSetupEntity> LoadItems(bool isCheckedSearch, string searchText,bool isInactive)
        {
            try
            {
                _dBContext.ProcedureName = "rpARGetSalesPersonsSetup";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                return _dBContext.ExecWithStoreProcedure<SalesPersonsSetupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion


        public IEnumerable<SalesPersonsListEntity> GetSalesPersonsListReportData(string itemList)
        {
            try
            {
                _dBContext.ProcedureName = "rpAPGetSalesPersonsSetupReportData";
                _dBContext.CreateParameters();
                // itemList is passed through as a single string parameter, so its format is
                // whatever the report procedure expects.
                _dBContext.AddParameters("ItemList", itemList);
                return _dBContext.ExecWithStoreProcedure<SalesPersonsListEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
