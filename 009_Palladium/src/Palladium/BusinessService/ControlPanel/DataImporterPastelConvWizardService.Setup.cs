/*
 * Runs three setup steps of the conversion wizard against the shared _dBContext, which holds the
 * current procedure name and parameter list. Each method sets ProcedureName, calls
 * CreateParameters, adds any parameters, then runs the procedure with GetExecuteSqlCommand and the
 * Parameters array. The counting method reads back one integer. The other two call Save after
 * running and return the fixed text "Done".
 */
using System;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.ControlPanel
{
    public partial class DataImporterPastelConvWizardService : BaseService
    {
        #region Expert Setup

        public string GetCountUtilityAccounts()
        {
            try
            {
                _dBContext.ProcedureName = "GetCountUtilityAccounts";
                _dBContext.CreateParameters();
                // FirstOrDefault gives 0 when the procedure returns no rows, so an empty result
                // comes back as "0" instead of throwing.
                var iCount = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return iCount.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string ClearUtilityTablesOfDataImporter()
        {
            try
            {
                _dBContext.ProcedureName = "DeleteAllPastelDataOfDataImporterUtility";
                _dBContext.CreateParameters();
                // This runs the delete procedure, and Save then persists the context before the
                // fixed "Done" reply.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public string SaveWizardSetupConnection(string company, string server, string selectedDataSource, string selectedConnectionTypes
            , string user, string password, bool isEvolution)
        {
            // Unless Complete is reached, disposing the scope rolls back the ambient transaction,
            // so a failure in execution or Save undoes the write.
            using (var trans = new System.Transactions.TransactionScope())
            {
                try
                {
                    _dBContext.ProcedureName = "SaveWizardSetupConnection";
                    _dBContext.CreateParameters();
                    // The two branches send opposite halves as null. For example, isEvolution
                    // false with data source "X" sends Name "X", Company and ServerName null, and
                    // Evo false.
                    if (isEvolution)
                    {
                        _dBContext.AddParameters("Name", DBNull.Value);
                        _dBContext.AddParameters("Type", DBNull.Value);
                        _dBContext.AddParameters("Company", company);
                        _dBContext.AddParameters("ServerName", server);
                        _dBContext.AddParameters("Evo", true);
                    }
                    else
                    {
                        _dBContext.AddParameters("Name", selectedDataSource);
                        _dBContext.AddParameters("Type", selectedConnectionTypes);
                        _dBContext.AddParameters("Company", DBNull.Value);
                        _dBContext.AddParameters("ServerName", DBNull.Value);
                        _dBContext.AddParameters("Evo", false);
                    }
                    // User and Password are added in both branches, after the five branch-specific
                    // parameters.
                    _dBContext.AddParameters("User", user);
                    _dBContext.AddParameters("Password", password);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // Complete lets the scope commit when the using block disposes it.
                    trans.Complete();
                    return "Done";
                }
                catch (Exception ex)
                {
                    trans.Dispose();
                    throw ex;
                }
            }
        }
        #endregion
    }
}
