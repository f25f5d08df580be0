/*
 * Runs stored procedures that page, count, read, add, update and delete profit center templates
 * and their detail rows, each detail row being a center ID with a percentage. Each method repeats
 * one sequence on the _dBContext inherited from BaseService: set ProcedureName, call
 * CreateParameters, add named parameters, then execute using the command from
 * GetExecuteSqlCommand. Reads return rows mapped by ExecWithStoreProcedure. Writes call
 * ExecuteWithStoreProcedure, then Save, and return "Done". The procedure name and parameter list
 * are held on the context between these steps, so one method's setup must not interleave with
 * another's on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService.GeneralLedger.ProfitCenters
{
    public class CentersTemplatesService : BaseService
    {
        public CentersTemplatesService() : base(false)
        {
        }

        #region Process Panel Logic

        /// <summary>
        /// Gets the found profit centers template.
        /// </summary>
        public IEnumerable<TemplateEntity> GetTemplates(int pageNumber, int pageSize, string searchText)
        {
            try
            {
                // The name and parameters are set on the context first because
                // GetExecuteSqlCommand and Parameters are read only at the execute call.
                _dBContext.ProcedureName = "GetTemplates";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PageNumber", pageNumber);
                _dBContext.AddParameters("PageSize", pageSize);
                // A C# null would leave the parameter with no value, so null search text is sent
                // as DBNull.Value, which the procedure receives as SQL NULL.
                _dBContext.AddParameters("Search", searchText == null ? (object)DBNull.Value : searchText);
                return _dBContext.ExecWithStoreProcedure<TemplateEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends only the search text, with no paging values, so the caller can pair this count
        /// with GetTemplates pages for the same search.
        /// </summary>
        public int GetCentreTemplateDataCount(string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetCentreTemplateDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Search", SearchText == null ? (object)DBNull.Value : SearchText);
                // The procedure's first row is taken as the count. If it returns no rows,
                // FirstOrDefault yields 0 rather than throwing.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Differs from GetTblCentersByTemplate only in the procedure it runs and the result type.
        /// This one maps rows to TemplateEntity.
        /// </summary>
        public IEnumerable<TemplateEntity> GetTblCentersTByTemplate(string template)
        {
            try
            {
                _dBContext.ProcedureName = "GetTblCentersTByTemplate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQTempName", template == null ? (object)DBNull.Value : template);
                return _dBContext.ExecWithStoreProcedure<TemplateEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the same SQTempName parameter as GetTblCentersTByTemplate, but runs a different
        /// procedure and maps its rows to CenterPickCustomEntity.
        /// </summary>
        public IEnumerable<CenterPickCustomEntity> GetTblCentersByTemplate(string template)
        {
            try
            {
                _dBContext.ProcedureName = "GetTblCentersByTemplate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQTempName", template == null ? (object)DBNull.Value : template);
                return _dBContext.ExecWithStoreProcedure<CenterPickCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string DeleteTblCentersTByTempName(string template)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteTblCentersTByTempName";
                _dBContext.CreateParameters();
                // This parameter is named SQTemName, while the reads use SQTempName. Names are
                // bound by the procedure's own declarations, so each must match its procedure
                // exactly.
                _dBContext.AddParameters("SQTemName", template == null ? (object)DBNull.Value : template);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // Save runs only after the procedure returns. If either step throws, the exception
                // is rethrown, so "Done" is returned only on success.
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string DeleteTblCentersTDT(string template)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteTblCentersTDT";
                _dBContext.CreateParameters();
                // This delete names its parameter SQTemplate, unlike the other template delete.
                _dBContext.AddParameters("SQTemplate", template == null ? (object)DBNull.Value : template);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string UpdateTblCentersT(string template, string desc, bool Inactive, string oldTemplate)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateTblCentersT";
                _dBContext.CreateParameters();
                // The new template value and oldTemplate travel as separate parameters, so the
                // procedure receives both the value to write and SQOLDTemplate for the current
                // one.
                _dBContext.AddParameters("SQstrTemplate", template == null ? (object)DBNull.Value : template);
                _dBContext.AddParameters("SQstrDesc", desc == null ? (object)DBNull.Value : desc);
                // A bool cannot be null, so it is passed directly with no DBNull mapping.
                _dBContext.AddParameters("SQbitInactive", Inactive);
                _dBContext.AddParameters("SQOLDTemplate", oldTemplate == null ? (object)DBNull.Value : oldTemplate);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string AddTblCentersT(string template, string desc, bool Inactive)
        {
            try
            {
                _dBContext.ProcedureName = "AddTblCentersT";
                _dBContext.CreateParameters();
                // Uses the same parameter names as UpdateTblCentersT, minus SQOLDTemplate.
                _dBContext.AddParameters("SQstrTemplate", template == null ? (object)DBNull.Value : template);
                _dBContext.AddParameters("SQstrDesc", desc == null ? (object)DBNull.Value : desc);
                _dBContext.AddParameters("SQbitInactive", Inactive);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes one center and percentage per call. For example, two centers at 60 and 40 need two
        /// calls, one per pair.
        /// </summary>
        public string AddTblCentersTDT(string template, Guid oCenterID, decimal pct)
        {
            try
            {
                _dBContext.ProcedureName = "AddTblCentersTDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrTemplate", template == null ? (object)DBNull.Value : template);
                // The Guid and decimal are value types, so unlike the strings they are never
                // mapped to DBNull.Value.
                _dBContext.AddParameters("SQuidCenterID", oCenterID);
                _dBContext.AddParameters("SQdecPct", pct);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion
    }
}
