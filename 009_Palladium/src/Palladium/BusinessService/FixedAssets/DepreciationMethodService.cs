/*
 * Maintains depreciation methods, keyed by their string code, together with an optional per-year
 * percentage schedule stored in separate rows. All database work runs as stored procedures on the
 * shared _dBContext. Each call is built by setting ProcedureName, calling CreateParameters, adding
 * parameters and executing the command from GetExecuteSqlCommand. Listing and counting take the
 * same inactive flag and search text, so a paged list and its total agree when both get the same
 * filter values. A method and its years are saved in one TransactionScope, and deletion is by code
 * alone.
 */
using Palladium.Common;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.FixedAssets
{
    public class DepreciationMethodService : BaseService
    {
        public DepreciationMethodService() : base(false) { }

        /// <summary>
        /// Paging is done by the procedure from PageNumber and PageSize. A null searchText is sent
        /// as DBNull, so the Search parameter carries SQL NULL. The list is materialized with
        /// ToList before Save and Complete run, so the returned data does not depend on the scope
        /// staying open.
        /// </summary>
        public IEnumerable<DepreciationMethodEntity> GetDepreciationMethod(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetDepreciationMethodData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InActive", isActive);
                    _dBContext.AddParameters("PageNumber", pageNumber);
                    _dBContext.AddParameters("PageSize", pageSize);
                    _dBContext.AddParameters("Search", searchText ?? Convert.DBNull);
                    var result = _dBContext.ExecWithStoreProcedure<DepreciationMethodEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Saves the header first. Only when yearData has at least one entry does it then delete
        /// every stored year for the code and insert each entry in order, so three entries mean one
        /// delete and three saves. A null or empty yearData leaves the existing year rows
        /// untouched. All calls share one TransactionScope, so if any year fails, Complete is never
        /// reached and the scope is disposed without committing.
        /// </summary>
        public string SaveDepreciationMethod(DepreciationMethodEntity depreciationMethodEntity, ObservableCollection<DepreciationMethodYearEntity> yearData)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "prDepreciationMethods_Save";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strCode", depreciationMethodEntity.Code);
                    _dBContext.AddParameters("strDescription", depreciationMethodEntity.Description);
                    _dBContext.AddParameters("intCalculationMethod", depreciationMethodEntity.CalculationMethod);
                    _dBContext.AddParameters("decPercentage", depreciationMethodEntity.Percentage);
                    _dBContext.AddParameters("intYears", depreciationMethodEntity.Years);
                    _dBContext.AddParameters("decIniPercentage", depreciationMethodEntity.InitialPercentage);
                    _dBContext.AddParameters("bitInactive", depreciationMethodEntity.Isactive);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    if (yearData != null && yearData.Count > 0)
                    {
                        // Clearing the old schedule first stops year numbers from earlier saves
                        // from surviving alongside the new ones.
                        _dBContext.ProcedureName = "prDepreciationMethodYears_Delete";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("strCode", depreciationMethodEntity.Code);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        foreach (var item in yearData)
                        {
                            // Each year is saved with the method code, its year number and its
                            // percentage, and the parameter list is rebuilt for every row with
                            // CreateParameters.
                            _dBContext.ProcedureName = "prDepreciationMethodYears_Save";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("strCode", depreciationMethodEntity.Code);
                            _dBContext.AddParameters("intYearNumber", item.YearNumber);
                            _dBContext.AddParameters("decPercentage", item.Percentage);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        }
                    }
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public string DeleteDepreciationMethod(string code)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "prDepreciationMethods_Delete";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strCode", code);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public int GetDepreciationMethodCount(bool isActive, string SearchText)
        {
            try
            {
                // Takes the same filter as GetDepreciationMethod but no paging values, and returns
                // 0 when the procedure yields no row.
                _dBContext.ProcedureName = "GetDepreciationMethodCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", isActive);
                _dBContext.AddParameters("Search", SearchText ?? Convert.DBNull);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public IEnumerable<DepreciationMethodYearEntity> GetDepreciationMethodYears(string code)
        {
            try
            {
                _dBContext.ProcedureName = "prDepreciationMethodYears_Search";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strCode", code);
                // ToList makes the procedure run before the method returns rather than when the
                // caller enumerates.
                return _dBContext.ExecWithStoreProcedure<DepreciationMethodYearEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
