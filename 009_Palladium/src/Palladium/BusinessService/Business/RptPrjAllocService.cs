/*
 * Backs the project allocation report. Three lookup methods return projects, buyers and stages for
 * a search choice and text, and the report method sends a date range, the project, stage and buyer
 * selections with their "all" flags, and the exclude-item-cost flag to one procedure. Every method
 * uses the inherited _dBContext in the same order: set ProcedureName, call CreateParameters, add
 * named values, then execute with the command text and parameter array, passing any failure to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorreLio.Obberen.Common.Settings;
using Palladium.Entities.Business;

namespace Palladium.BusinessService.Business
{
    /// <summary>
    /// Supplies the lookup lists and the data for the project allocation report.
    /// </summary>
    public class RptPrjAllocService : BaseService
    {
        /// <summary>
        /// LoadProjects
        /// </summary>
        public IEnumerable<ProjectEntity> LoadProjects(bool isCheckedSearch, string searchText, bool isInactive)
        {
            try
            {
                _dBContext.ProcedureName = "LoadProjects";
                _dBContext.CreateParameters();
                // Parameter names are matched to the procedure by name, so they must keep the
                // spelling the procedure declares.
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                // searchText is passed as given: it is not turned into DBNull or an empty string,
                // as some other services here do.
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                return _dBContext.ExecWithStoreProcedure<ProjectEntity>(_dBContext.GetExecuteSqlCommand(),_dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Takes no inactive flag, unlike LoadProjects, so only the search choice and text reach
        /// the procedure.
        /// </summary>
        public IEnumerable<BuyerEntity> LoadBuyers(bool isCheckedSearch, string searchText)
        {
            try
            {
                _dBContext.ProcedureName = "LoadBuyers";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                _dBContext.AddParameters("SearchText", searchText);
                return _dBContext.ExecWithStoreProcedure<BuyerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Sends the same two parameters as LoadBuyers, only to a different procedure.
        /// </summary>
        public IEnumerable<StagesEntity> LoadStages(bool isCheckedSearch, string searchText)
        {
            try
            {
                _dBContext.ProcedureName = "LoadStages";                
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                _dBContext.AddParameters("SearchText", searchText);

                return _dBContext.ExecWithStoreProcedure<StagesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetRptPrjAllocReportData
        /// </summary>
        public IEnumerable<RptPrjAllocReportEntity> GetRptPrjAllocReportData(DateTime StartDate, DateTime FinishDate, bool IsCheckedExcludeItemCost,  string ProjectList, bool ProjectIsAll, string StagesList, bool StagesIsAll,bool BuyersIsAll,string BuyerList)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptPrjAllocReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQFinish", FinishDate);
                // Each selection is one string forwarded without checks, so a null or empty list
                // reaches the procedure as it is.
                _dBContext.AddParameters("ProjectList", ProjectList);
                // Each "all" flag travels beside its list so the procedure can ignore the list
                // when everything is selected.
                _dBContext.AddParameters("optAll", ProjectIsAll);
                _dBContext.AddParameters("StageList", StagesList);
                _dBContext.AddParameters("StageoptAll", StagesIsAll);
                // The signature takes BuyersIsAll before BuyerList, the reverse of the project and
                // stage pairs, so callers passing arguments by position must follow that order.
                _dBContext.AddParameters("BuyerList", BuyerList);
                _dBContext.AddParameters("BuyeroptAll", BuyersIsAll);
                // The exclude-item-cost checkbox is passed under the name chkExcludeCOG.
                _dBContext.AddParameters("chkExcludeCOG", IsCheckedExcludeItemCost);
                // Pay type, receipt type and module are fixed for this report, not taken from the
                // caller.
                _dBContext.AddParameters("SQPayType", 1);
                _dBContext.AddParameters("SQRecType", 0);
                _dBContext.AddParameters("SQintModule", 0);
                return _dBContext.ExecWithStoreProcedure<RptPrjAllocReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                // Nothing is retried or logged here; the failure goes back to the caller.
                throw ex;
            }
        }
    }
}
