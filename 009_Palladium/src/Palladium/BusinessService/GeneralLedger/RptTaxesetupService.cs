/*
 * Serves the tax report screens with a single-row load, a search list, a summary and two detail
 * queries. Each method names a stored procedure on the shared context from BaseService, prepares
 * parameters, adds its arguments under fixed names and maps the rows to an entity type.
 * GetRptTaxeDetails also picks between two procedures based on a flag. Exceptions are thrown again
 * to the caller.
 */
using Palladium.BusinessService;
using Palladium.Entities.GeneralLedger;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.GeneralLedger
{
    public class RptTaxesetupService : BaseService
    {
        /// <summary>
        /// FirstOrDefault keeps only the first row and drops any others. When the procedure returns
        /// no rows, the result is the type's default, which callers must handle.
        /// </summary>
        public TaxesEntity GetTaxesLoaded()
        {

            try
            {
                _dBContext.ProcedureName = "GetTaxesLoaded";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<TaxesEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// isCheckedSearch goes out as optSearch_IsChecked and searchText as SQSearch. Both are
        /// always sent, so the procedure receives the text even when the search flag is false.
        /// </summary>
        public IEnumerable<TaxesEntity> GetTaxesInfo(bool isCheckedSearch,string searchText)
        {
            
            try
            {
                _dBContext.ProcedureName = "SPRptTaxesRefreshForm_1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optSearch_IsChecked", isCheckedSearch);
                _dBContext.AddParameters("SQSearch", searchText);
                return _dBContext.ExecWithStoreProcedure<TaxesEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// itemList is sent as a single SQCriteria string alongside the optAll_IsChecked flag. The
        /// start and finish dates bound the report period, and nothing here checks their order.
        /// </summary>
        public IEnumerable<RptTaxeSummaryDetailsEntity> GetRptTaxeSummaryDetails(bool IsAll, string itemList, DateTime StartDate, DateTime FinishDate)
        {
            try
            {   
                _dBContext.ProcedureName = "SPRptTaxesLoadQuery_4";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optAll_IsChecked", IsAll);
                _dBContext.AddParameters("SQCriteria", itemList);
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQFinish", FinishDate);
                return _dBContext.ExecWithStoreProcedure<RptTaxeSummaryDetailsEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// IsCheckedDisplayTaxes is sent as SQDisplayNames, the same name GetRptTaxeDetails uses
        /// for its display-name flag. No criteria list is sent to this procedure.
        /// </summary>
        public IEnumerable<RptTaxeDetailsEntity> GetRptTaxeDetails_3(bool IsCheckedShowAnllocated, DateTime StartDate, DateTime FinishDate,
            bool IsCheckedDisplayTaxes)
            
        {
            try
            {
                _dBContext.ProcedureName = "GetTaxesLoadQuery_3";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedShowAnllocated", IsCheckedShowAnllocated);
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQFinish", FinishDate);
                _dBContext.AddParameters("SQDisplayNames", IsCheckedDisplayTaxes);

                return _dBContext.ExecWithStoreProcedure<RptTaxeDetailsEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// IsCheckedGroupAmount only selects the procedure and is not itself sent as a parameter.
        /// </summary>
        public IEnumerable<RptTaxeDetailsEntity> GetRptTaxeDetails(bool IsAll, string itemList, DateTime StartDate, DateTime FinishDate, bool IsCheckDisplayName,
            bool IsCheckedGroupAmount)
        {
            try
            {
                // When IsCheckedGroupAmount is false, SPRptTaxesLoadQuery_1 runs; when true,
                // SPRptTaxesLoadQuery_7 runs. The same five parameters follow either way, so both
                // procedures receive them.
                if (!IsCheckedGroupAmount)
                {
                    _dBContext.ProcedureName = "SPRptTaxesLoadQuery_1";
                }
                else
                {
                    _dBContext.ProcedureName = "SPRptTaxesLoadQuery_7";
                }
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optAll_IsChecked", IsAll);
                _dBContext.AddParameters("SQCriteria", itemList);
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQFinish", FinishDate);
                _dBContext.AddParameters("SQDisplayNames", IsCheckDisplayName);
                return _dBContext.ExecWithStoreProcedure<RptTaxeDetailsEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
    }
}
