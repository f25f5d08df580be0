/*
 * Wraps stored procedures used to add, edit and remove a project and its related rows; each method
 * runs exactly one procedure. Every method except the constructor follows the same order on the
 * inherited _dBContext: set ProcedureName, call CreateParameters, add named parameters, then run
 * the command from GetExecuteSqlCommand with Parameters.ToArray(). Read-style methods return the
 * rows mapped to an entity type, or only the first row in the inventory lookup. Several
 * write-style methods instead run the non-generic execute, call Save and return the fixed string
 * "Done". The two project-header methods take over thirty arguments, run inside a TransactionScope
 * and normalise each value before sending it. Every catch block rethrows, so all errors reach the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Entities.Business.Projects;
using Palladium.Entities.Business;
using Microsoft.VisualBasic;
using Palladium.Common.Shared;
using System.Transactions;

namespace Palladium.BusinessService.Business.Projects
{
    /// <summary>
    /// Declares no fields of its own; all work goes through the _dBContext inherited from
    /// BaseService. Each call overwrites that context's procedure name and parameter list, so calls
    /// on one instance have to run one at a time or they would mix their parameters.
    /// </summary>
    public class ProjectsAddService : BaseService
    {
        /// <summary>
        /// Adds no setup of its own and only passes false to the BaseService constructor.
        /// </summary>
        public ProjectsAddService() : base(false)
        {
        }

        #region Load
        /// <summary>
        /// Procedures: ProjectLoad
        /// </summary>
        public IEnumerable<ProjectsAddLoadEntity> ProjectLoad()
        {
            // Takes no arguments, but CreateParameters is still called before the command is
            // built, keeping the same order every other method uses; the rows are mapped to
            // ProjectsAddLoadEntity.
            try
            {
                // GetExecuteSqlCommand takes no arguments, so the procedure it runs comes from the
                // name set on the shared context just before it.
                _dBContext.ProcedureName = "ProjectLoad";
                _dBContext.CreateParameters();
                // Parameters.ToArray() hands the executor the current parameter list as an array,
                // which is empty here because nothing was added after CreateParameters.
                return _dBContext.ExecWithStoreProcedure<ProjectsAddLoadEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                // Rethrows the caught exception, so a database error reaches the caller unchanged
                // in type; nothing is logged or swallowed here.
                throw ex;
            }
        }
        #endregion

        #region Projects
        /// <summary>
        /// ProjectsRefresh Procedure
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsRefreshForm(bool IsInactive)
        {
            // Sends a single boolean parameter named IsInactive, passing both true and false
            // through unchanged, and maps the rows to ProjectsRefreshEntity, the entity type most
            // methods in this class return.
            try
            {
                _dBContext.ProcedureName = "ProjectsRefreshForm";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsInactive", IsInactive);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// New Project Form Proceduces
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsNewSalesPersonsDropDown()
        {
            // A parameterless read that follows the same order as ProjectLoad but maps its rows to
            // ProjectsRefreshEntity instead of ProjectsAddLoadEntity.
            try
            {
                _dBContext.ProcedureName = "ProjectsNewSalesPersonsDropDown";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// intModule is sent unchanged, including 0 or negative values; any filtering by module
        /// happens inside the procedure, not in C#.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsNewOptLineFields(int intModule)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsNewOptLineFields";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("intModule", intModule);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Pairs the module number with a field name; strField is passed as given, so a null
        /// reaches AddParameters as a null reference rather than DBNull or an empty string.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsNewOptLineFieldList(int intModule, string strField)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsNewOptLineFieldList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("intModule", intModule);
                _dBContext.AddParameters("strField", strField);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes the full project header as 33 separate arguments and sends each one after
        /// normalising it: null or empty strings become string.Empty (the sales name instead
        /// becomes DBNull), default(DateTime) dates and Guid.Empty become DBNull, and numbers and
        /// flags are sent as their values. The single procedure call runs inside a TransactionScope
        /// and returns the mapped ProjectsAddLoadEntity rows.
        /// </summary>
        public IEnumerable<ProjectsAddLoadEntity> ProjectsNewcmd1(
            string SQstrProjNumber,
            string SQstrProjName,
            string SQstrCustName,
            Guid? SQuidCenterID,
            int SQintProjType,
            int SQintStatus,
            DateTime SQdteSubmitted,
            DateTime SQdteAccepted,
            DateTime SQdteBegins,
            DateTime SQdteEstComplete,
            DateTime SQdteActComplete,
            decimal SQdecDeposit,
            DateTime SQdteDepRec,
            bool SQbitRetainAmt,
            bool SQbitRetainPct,
            decimal SQdecRetainAmt,
            decimal SQdecRetainPct,
            DateTime SQdteRetainEstRcpt,
            DateTime SQdteRetainActRcpt,
            string SQstrField1,
            string SQstrField2,
            string SQstrField3,
            string SQstrField4,
            string SQstrField5,
            string SQstrField6,
            string SQstrField7,
            string SQstrField8,
            string SQstrField9,
            string SQstrField10,
            DateTime SQdteField11,
            DateTime SQdteField12,
            string SQstrNotes,
            string SQstrSalesName)
        {
            try
            {
                // The scope covers only this one procedure call; Complete is reached only when the
                // call returns without throwing, so on failure the scope is disposed uncompleted
                // and the ambient transaction is rolled back.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ProjectsNewcmd1";
                    _dBContext.CreateParameters();
                    // Null and empty both become string.Empty, so these text parameters never
                    // receive DBNull; for example a null project name arrives at the procedure as
                    // ''.
                    _dBContext.AddParameters("SQstrProjNumber", string.IsNullOrEmpty(SQstrProjNumber) ? string.Empty : SQstrProjNumber);
                    _dBContext.AddParameters("SQstrProjName", string.IsNullOrEmpty(SQstrProjName) ? string.Empty : SQstrProjName);
                    _dBContext.AddParameters("SQstrCustName", string.IsNullOrEmpty(SQstrCustName) ? string.Empty : SQstrCustName);
                    // Guid.Empty maps to DBNull; a null SQuidCenterID does not compare equal to
                    // Guid.Empty, so it is passed on as a null object reference instead of DBNull.
                    _dBContext.AddParameters("SQuidCenterID", (SQuidCenterID == Guid.Empty) ? DBNull.Value : (object)SQuidCenterID);
                    // SQintProjType and SQintStatus are non-nullable ints, so the null comparison
                    // is always false and the value, including 0, is always sent.
                    _dBContext.AddParameters("SQintProjType", SQintProjType == null ? DBNull.Value : (object)SQintProjType);
                    _dBContext.AddParameters("SQintStatus", SQintStatus == null ? DBNull.Value : (object)SQintStatus);
                    // default(DateTime), midnight on the first day of year 1, stands for "no date"
                    // and is sent as DBNull; any other value, even one tick later, is sent as a
                    // date. The same rule applies to every DateTime argument of this method.
                    _dBContext.AddParameters("SQdteSubmitted", SQdteSubmitted == default(DateTime) ? DBNull.Value : (object)SQdteSubmitted);
                    _dBContext.AddParameters("SQdteAccepted", SQdteAccepted == default(DateTime) ? DBNull.Value : (object)SQdteAccepted);
                    _dBContext.AddParameters("SQdteBegins", SQdteBegins == default(DateTime) ? DBNull.Value : (object)SQdteBegins);
                    _dBContext.AddParameters("SQdteEstComplete", SQdteEstComplete == default(DateTime) ? DBNull.Value : (object)SQdteEstComplete);
                    _dBContext.AddParameters("SQdteActComplete", SQdteActComplete == default(DateTime) ? DBNull.Value : (object)SQdteActComplete);
                    // Decimals and bools are value types, so deposit, retention amounts,
                    // percentages and both flags are always sent as their values; a deposit of 0
                    // arrives as 0, not as DBNull.
                    _dBContext.AddParameters("SQdecDeposit", SQdecDeposit == null ? DBNull.Value : (object)SQdecDeposit);
                    _dBContext.AddParameters("SQdteDepRec", SQdteDepRec == default(DateTime) ? DBNull.Value : (object)SQdteDepRec);
                    // Parameters are added as amount flag, amount, percent flag, percent, an order
                    // that differs from the signature, which lists both flags before both values;
                    // keep the names matched when editing either list.
                    _dBContext.AddParameters("SQbitRetainAmt", SQbitRetainAmt == null ? DBNull.Value : (object)SQbitRetainAmt);
                    _dBContext.AddParameters("SQdecRetainAmt", SQdecRetainAmt == null ? DBNull.Value : (object)SQdecRetainAmt);
                    _dBContext.AddParameters("SQbitRetainPct", SQbitRetainPct == null ? DBNull.Value : (object)SQbitRetainPct);
                    _dBContext.AddParameters("SQdecRetainPct", SQdecRetainPct == null ? DBNull.Value : (object)SQdecRetainPct);
                    _dBContext.AddParameters("SQdteRetainEstRcpt", SQdteRetainEstRcpt == default(DateTime) ? DBNull.Value : (object)SQdteRetainEstRcpt);
                    _dBContext.AddParameters("SQdteRetainActRcpt", SQdteRetainActRcpt == default(DateTime) ? DBNull.Value : (object)SQdteRetainActRcpt);
                    // The ten free-text fields follow the same rule as the other strings: null or
                    // empty becomes string.Empty.
                    _dBContext.AddParameters("SQstrField1", string.IsNullOrEmpty(SQstrField1) ? string.Empty : SQstrField1);
                    _dBContext.AddParameters("SQstrField2", string.IsNullOrEmpty(SQstrField2) ? string.Empty : SQstrField2);
                    _dBContext.AddParameters("SQstrField3", string.IsNullOrEmpty(SQstrField3) ? string.Empty : SQstrField3);
                    _dBContext.AddParameters("SQstrField4", string.IsNullOrEmpty(SQstrField4) ? string.Empty : SQstrField4);
                    _dBContext.AddParameters("SQstrField5", string.IsNullOrEmpty(SQstrField5) ? string.Empty : SQstrField5);
                    _dBContext.AddParameters("SQstrField6", string.IsNullOrEmpty(SQstrField6) ? string.Empty : SQstrField6);
                    _dBContext.AddParameters("SQstrField7", string.IsNullOrEmpty(SQstrField7) ? string.Empty : SQstrField7);
                    _dBContext.AddParameters("SQstrField8", string.IsNullOrEmpty(SQstrField8) ? string.Empty : SQstrField8);
                    _dBContext.AddParameters("SQstrField9", string.IsNullOrEmpty(SQstrField9) ? string.Empty : SQstrField9);
                    _dBContext.AddParameters("SQstrField10", string.IsNullOrEmpty(SQstrField10) ? string.Empty : SQstrField10);
                    // The two custom date fields follow the default(DateTime) to DBNull rule,
                    // unlike Field1 to Field10, which are strings.
                    _dBContext.AddParameters("SQdteField11", (SQdteField11 == default(DateTime)) ? DBNull.Value : (object)SQdteField11);
                    _dBContext.AddParameters("SQdteField12", (SQdteField12 == default(DateTime)) ? DBNull.Value : (object)SQdteField12);
                    _dBContext.AddParameters("SQstrNotes", string.IsNullOrEmpty(SQstrNotes) ? string.Empty : SQstrNotes);
                    // Unlike the other strings, a null or empty sales name becomes DBNull rather
                    // than string.Empty; '' is sent as DBNull, while a single space is not empty
                    // and is sent as it is.
                    _dBContext.AddParameters("SQstrSalesName", string.IsNullOrEmpty(SQstrSalesName) ? (object)DBNull.Value : SQstrSalesName);

                    // Runs the procedure while the scope is still open and keeps the mapped rows
                    // so they can be returned after Complete.
                    IEnumerable<ProjectsAddLoadEntity> entities = _dBContext.ExecWithStoreProcedure<ProjectsAddLoadEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    // Marks the transaction to commit when the using block disposes the scope;
                    // without this call the work would be rolled back even after a successful run.
                    scope.Complete();
                    // Returning inside the using block still disposes the scope first, which
                    // commits because Complete has already been called.
                    return entities;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unlike ProjectsNewcmd1, the project number and due-on text are passed as given, with no
        /// null-to-empty conversion, and both decimals are always sent as values; there is no
        /// TransactionScope here.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsNewcmd2(string SQstrProjNumber, string SQstrDueOn, decimal SQdecAmount, decimal SQdecPercent, DateTime SQdteEstimated, DateTime SQdteActual, string SQtxtCompletion)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsNewcmd2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrProjNumber", SQstrProjNumber);
                _dBContext.AddParameters("SQstrDueOn", SQstrDueOn);
                _dBContext.AddParameters("SQdecAmount", SQdecAmount);
                _dBContext.AddParameters("SQdecPercent", SQdecPercent);
                // The two dates use if/else rather than a conditional expression, but the rule
                // matches ProjectsNewcmd1: default(DateTime) becomes DBNull and any other date is
                // sent as is.
                if (SQdteEstimated == default(DateTime))
                    _dBContext.AddParameters("SQdteEstimated", DBNull.Value);
                else
                    _dBContext.AddParameters("SQdteEstimated", SQdteEstimated);
                if (SQdteActual == default(DateTime))
                    _dBContext.AddParameters("SQdteActual", DBNull.Value);
                else
                    _dBContext.AddParameters("SQdteActual", SQdteActual);
                // Only the completion text is normalised, with null or empty becoming
                // string.Empty.
                _dBContext.AddParameters("SQtxtCompletion", string.IsNullOrEmpty(SQtxtCompletion) ? string.Empty : SQtxtCompletion);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Both arguments are passed through untouched, so a null parent stage reaches
        /// AddParameters as a null reference; ProjectsNewStages, by contrast, turns a null parent
        /// stage into DBNull.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsNewPStages(string SQstrProjNumber, string SQstrParentStage)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsNewPStages";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrProjNumber", SQstrProjNumber);
                _dBContext.AddParameters("SQstrParentStage", SQstrParentStage);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The actual close date is a DateTime? so that a stage without one can be sent as null,
        /// while the due and expected dates are plain DateTime values and are always sent,
        /// default(DateTime) included.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsNewStages(string SQstrProjNumber, string SQstrStage, string SQstrParentStage, DateTime SQdteDueDate, DateTime SQdteExpectedCloseDate, DateTime? SQdteActualCloseDate, int SQintPercentComplete)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsNewStages";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrProjNumber", SQstrProjNumber);
                _dBContext.AddParameters("SQstrStage", SQstrStage);
                // Only null maps to DBNull; an empty parent stage string is sent as an empty
                // string.
                _dBContext.AddParameters("SQstrParentStage", SQstrParentStage == null ? DBNull.Value : (object)SQstrParentStage);
                _dBContext.AddParameters("SQdteDueDate", SQdteDueDate);
                _dBContext.AddParameters("SQdteExpectedCloseDate", SQdteExpectedCloseDate);
                // .Value is read only after the null check, so a missing close date never throws
                // here and is sent as DBNull.
                _dBContext.AddParameters("SQdteActualCloseDate", SQdteActualCloseDate == null ? DBNull.Value : (object)SQdteActualCloseDate.Value);
                // Percent complete is sent without range checks; a value such as 150 or -5 reaches
                // the procedure unchanged.
                _dBContext.AddParameters("SQintPercentComplete", SQintPercentComplete);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Quantity, cost and revenue are sent exactly as given, with no arithmetic in C#; for
        /// example a quantity of 2 and a cost of 10 are sent as 2 and 10, not as a total of 20.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsNewBudget(string SQstrProjNumber, string SQstrPartNumber, decimal SQdecQty, decimal SQdecCost, decimal SQdecRevenue, string SQstrStage)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsNewBudget";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrProjNumber", SQstrProjNumber);
                _dBContext.AddParameters("SQstrPartNumber", SQstrPartNumber);
                _dBContext.AddParameters("SQdecQty", SQdecQty);
                _dBContext.AddParameters("SQdecCost", SQdecCost);
                _dBContext.AddParameters("SQdecRevenue", SQdecRevenue);
                // A null stage becomes DBNull so the line can be sent without a stage; an empty
                // string is still sent as an empty string.
                _dBContext.AddParameters("SQstrStage", SQstrStage == null ? DBNull.Value : (object)SQstrStage);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Month and percentage are plain ints passed without range checks, so a month of 13 or a
        /// percentage above 100 reaches the procedure unchanged.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsNewStageBudget(string SQstrProjNumber, string SQstrStage, int SQintMonth, int SQintPercentage)
        {
            try
            {

                _dBContext.ProcedureName = "ProjectsNewStageBudget";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrProjNumber", SQstrProjNumber);
                _dBContext.AddParameters("SQstrStage", SQstrStage);
                _dBContext.AddParameters("SQintMonth", SQintMonth);
                _dBContext.AddParameters("SQintPercentage", SQintPercentage);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A write that maps no rows: it runs the non-generic ExecuteWithStoreProcedure, then calls
        /// Save on the context, and reports success with the fixed string "Done". A failure in
        /// either step throws instead of returning.
        /// </summary>
        public string ProjectsNewcmd4(string SQstrProjNumber, string SQstrProblem, string SQstrReportedBy, DateTime SQdteReportedOn, string SQdteResolved, string SQstrProblemDesc, string SQstrResolution)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsNewcmd4";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrProjNumber", SQstrProjNumber);
                // The problem and reporter texts map null or empty to ""; the problem description
                // further down is passed as given, so a null description stays null.
                _dBContext.AddParameters("SQstrProblem", string.IsNullOrEmpty(SQstrProblem) ? "" : SQstrProblem);
                _dBContext.AddParameters("SQstrReportedBy", string.IsNullOrEmpty(SQstrReportedBy) ? "" : SQstrReportedBy);
                _dBContext.AddParameters("SQdteReportedOn", SQdteReportedOn);
                // The resolved date arrives as text and is checked with Visual Basic's
                // Information.IsDate before Convert.ToDateTime parses it, so a null, empty or
                // unparseable string such as "n/a" becomes DBNull, while a parseable string is
                // sent as a DateTime.
                _dBContext.AddParameters("SQdteResolved", Information.IsDate(SQdteResolved) ? Convert.ToDateTime(SQdteResolved) : (object)System.DBNull.Value);
                _dBContext.AddParameters("SQstrProblemDesc", SQstrProblemDesc);
                _dBContext.AddParameters("SQstrResolution", string.IsNullOrEmpty(SQstrResolution) ? "" : SQstrResolution);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // Save runs only after the procedure call has returned, and "Done" is returned
                // only once both steps have completed.
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes the same seven arguments as ProjectsNewcmd4 but calls ProjectEditcmd4. Its strings
        /// use ??, so only null becomes ""; an empty string is sent as empty either way, which
        /// gives the same result as the IsNullOrEmpty form.
        /// </summary>
        public string ProjectEditcmd4(string SQstrProjNumber, string SQstrProblem, string SQstrReportedBy,
            DateTime SQdteReportedOn, string SQdteResolved, string SQstrProblemDesc, string SQstrResolution)
        {

            try
            {
                _dBContext.ProcedureName = "ProjectEditcmd4";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrProjNumber", SQstrProjNumber);
                _dBContext.AddParameters("SQstrProblem", SQstrProblem ?? "");
                _dBContext.AddParameters("SQstrReportedBy", SQstrReportedBy ?? "");
                // The DateTime is boxed before ??, and a boxed value type is never null, so the
                // report date is always sent, default(DateTime) included, and the DBNull fallback
                // is never taken.
                _dBContext.AddParameters("SQdteReportedOn", (object)SQdteReportedOn ?? DBNull.Value);
                // Uses the same text-to-date rule as ProjectsNewcmd4: a string that IsDate
                // rejects, such as "abc", is sent as DBNull.
                _dBContext.AddParameters("SQdteResolved", Information.IsDate(SQdteResolved) ? Convert.ToDateTime(SQdteResolved) : (object)DBNull.Value);
                _dBContext.AddParameters("SQstrProblemDesc", SQstrProblemDesc);
                _dBContext.AddParameters("SQstrResolution", SQstrResolution ?? "");
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                // As in ProjectsNewcmd4, "Done" is the only value this method returns; a failure
                // surfaces as an exception, never as a different string.
                return "Done";

            }
            catch (Exception ex)
            {

                throw ex;

            }
        }


        /// <summary>
        /// Sends nine text values keyed by the project number. SQstrName is passed as given, while
        /// the other seven optional texts turn only null into string.Empty through ??, so an empty
        /// string passes through unchanged.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsNewcmd3(string SQstrProjNumber, string SQstrName, string SQstrContact,
            string SQstrStreet1, string SQstrStreet2, string SQstrCity, string SQstrProvince, string SQstrPostal, string SQstrPhone)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsNewcmd3";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrProjNumber", SQstrProjNumber);
                _dBContext.AddParameters("SQstrName", SQstrName);
                _dBContext.AddParameters("SQstrContact", SQstrContact ?? string.Empty);
                _dBContext.AddParameters("SQstrStreet1", SQstrStreet1 ?? string.Empty);
                _dBContext.AddParameters("SQstrStreet2", SQstrStreet2 ?? string.Empty);
                _dBContext.AddParameters("SQstrCity", SQstrCity ?? string.Empty);
                _dBContext.AddParameters("SQstrProvince", SQstrProvince ?? string.Empty);
                _dBContext.AddParameters("SQstrPostal", SQstrPostal ?? string.Empty);
                _dBContext.AddParameters("SQstrPhone", SQstrPhone ?? string.Empty);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Handles its arguments exactly as ProjectsNewcmd3 does, one for one, but runs
        /// ProjectEditcmd3; keep the two parameter lists in step when either changes.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectEditcmd3(string SQstrProjNumber, string SQstrName, string SQstrContact,
            string SQstrStreet1, string SQstrStreet2, string SQstrCity, string SQstrProvince, string SQstrPostal, string SQstrPhone)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectEditcmd3";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrProjNumber", SQstrProjNumber);
                _dBContext.AddParameters("SQstrName", SQstrName);
                _dBContext.AddParameters("SQstrContact", SQstrContact ?? string.Empty);
                _dBContext.AddParameters("SQstrStreet1", SQstrStreet1 ?? string.Empty);
                _dBContext.AddParameters("SQstrStreet2", SQstrStreet2 ?? string.Empty);
                _dBContext.AddParameters("SQstrCity", SQstrCity ?? string.Empty);
                _dBContext.AddParameters("SQstrProvince", SQstrProvince ?? string.Empty);
                _dBContext.AddParameters("SQstrPostal", SQstrPostal ?? string.Empty);
                _dBContext.AddParameters("SQstrPhone", SQstrPhone ?? string.Empty);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// The title and entry date are sent as given; entered-by uses ?? and the description uses
        /// IsNullOrEmpty, and in both cases a null ends up as string.Empty.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsNewcmd5(string SQstrProjNumber, string SQstrEntryTitle, string SQstrEnteredBy, DateTime SQdteEntryDate, string SQstrDesc)
        {

            try
            {
                _dBContext.ProcedureName = "ProjectsNewcmd5";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrProjNumber", SQstrProjNumber);
                _dBContext.AddParameters("SQstrEntryTitle", SQstrEntryTitle);
                _dBContext.AddParameters("SQstrEnteredBy", SQstrEnteredBy ?? string.Empty);
                _dBContext.AddParameters("SQdteEntryDate", SQdteEntryDate);
                _dBContext.AddParameters("SQstrDesc", string.IsNullOrEmpty(SQstrDesc) ? string.Empty : SQstrDesc);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }
        /// <summary>
        /// The assigned date is always sent, but the left date is compared with
        /// SystemVariables.PL_MinDate so that an unset value can be sent as DBNull.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsNewcmd6(string SQstrProjNumber, string SQstrPartNumber, string SQstrReference, DateTime SQdteAssignedDate, DateTime SQdteLeftDate)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsNewcmd6";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrProjNumber", SQstrProjNumber);
                _dBContext.AddParameters("SQstrPartNumber", SQstrPartNumber);
                _dBContext.AddParameters("SQstrReference", SQstrReference);
                _dBContext.AddParameters("SQdteAssignedDate", SQdteAssignedDate);
                // The comparison is strictly less-than: a date equal to PL_MinDate is sent as a
                // value, and only earlier dates become DBNull. default(DateTime) becomes DBNull
                // whenever PL_MinDate is later than it.
                _dBContext.AddParameters("SQdteLeftDate", SQdteLeftDate < SystemVariables.PL_MinDate
    ? DBNull.Value
    : (object)SQdteLeftDate);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }


        /// <summary>
        /// Only the note is normalised, from null to string.Empty; the insured value, policy
        /// number, description and expiry date are sent as given, including a default(DateTime)
        /// expiry.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsNewcmd7(string SQstrProjNumber, decimal SQdecInsuredValue, string SQstrPolicyNumber, string SQstrDescription, DateTime SQdteExpiryDate, string SQstrNote)
        {

            try
            {
                _dBContext.ProcedureName = "ProjectsNewcmd7";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrProjNumber", SQstrProjNumber);
                _dBContext.AddParameters("SQdecInsuredValue", SQdecInsuredValue);
                _dBContext.AddParameters("SQstrPolicyNumber", SQstrPolicyNumber);
                _dBContext.AddParameters("SQstrDescription", SQstrDescription);
                _dBContext.AddParameters("SQdteExpiryDate", SQdteExpiryDate);
                _dBContext.AddParameters("SQstrNote", SQstrNote ?? string.Empty);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }


        /// <summary>
        /// Follows the same write-and-save shape as ProjectsNewcmd4: no rows are read back, Save
        /// follows the procedure call, and "Done" is the only return value. The guarantor name,
        /// contact number and email are passed with no null handling.
        /// </summary>
        public string ProjectsNewcmd8(string SQstrProjNumber, string SQstrGuarantorName, string SQstrContactNumber, string SQstrEmail, decimal SQdecValue, DateTime SQdteExpiryDate, string SQstrNote)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsNewcmd8";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrProjNumber", SQstrProjNumber);
                _dBContext.AddParameters("SQstrGuarantorName", SQstrGuarantorName);
                _dBContext.AddParameters("SQstrContactNumber", SQstrContactNumber);
                _dBContext.AddParameters("SQstrEmail", SQstrEmail);
                _dBContext.AddParameters("SQdecValue", SQdecValue);
                _dBContext.AddParameters("SQdteExpiryDate", SQdteExpiryDate);
                _dBContext.AddParameters("SQstrNote", SQstrNote ?? string.Empty);
                // The non-generic ExecuteWithStoreProcedure maps no rows, which fits this method
                // returning only a status string.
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
        /// Sends one field name, type and value for a row of the project. SQlngRow is a long, so
        /// row numbers beyond int range are accepted, and the value is sent as a string whatever
        /// SQstrFieldType says; no conversion happens in C#.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsNewcmd9(string SQstrProjNumber, string SQstrType, long SQlngRow, string SQstrFieldName, string SQstrFieldType, string SQstrFieldValue)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsNewcmd9";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrProjNumber", SQstrProjNumber);
                _dBContext.AddParameters("SQstrType", SQstrType);
                _dBContext.AddParameters("SQlngRow", SQlngRow);
                _dBContext.AddParameters("SQstrFieldName", SQstrFieldName);
                _dBContext.AddParameters("SQstrFieldType", SQstrFieldType);
                _dBContext.AddParameters("SQstrFieldValue", SQstrFieldValue);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends only the project number, passed as given.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsNewcmd17(string SQstrProjNumber)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsNewcmd17";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrProjNumber", SQstrProjNumber);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends a field name and a value as strings with no null handling; the value is not
        /// converted in C# according to the field name.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsNewcmd18(string SQstrProjNumber, string SQstrField, string SQstrValue)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsNewcmd18";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrProjNumber", SQstrProjNumber);
                _dBContext.AddParameters("SQstrField", SQstrField);
                _dBContext.AddParameters("SQstrValue", SQstrValue);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps its rows to ProjectsAddLoadEntity, the same type that ProjectLoad, ProjectsNewcmd1
        /// and ProjectsEditcmd1 return, unlike the other edit reads, which use
        /// ProjectsRefreshEntity.
        /// </summary>
        public IEnumerable<ProjectsAddLoadEntity> ProjectsEditProjectsTable(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditProjectsTable";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsAddLoadEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// SQProjID is a string here, as in the other single-key methods, while
        /// ProjectsEditLoadCenter takes a Guid; the value is passed as given, so the caller has to
        /// supply whatever format the procedure expects.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectEditRemoveFiles(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectEditRemoveFiles";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs through the generic ExecWithStoreProcedure and returns the mapped rows; unlike
        /// ProjectsEditPStagesD, it does not call Save afterwards.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectEditcmd6d(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectEditcmd6d";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Like ProjectEditcmd6d, this method sends one project key, returns ProjectsRefreshEntity
        /// rows and does not call Save.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsEditPaymentStagesD(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditPaymentStagesD";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The only method keyed by a Guid and the only one returning ProjectsAddSetupGridEntity;
        /// here Guid.Empty is sent as a value, not turned into DBNull as the cmd1 methods do.
        /// </summary>
        public IEnumerable<ProjectsAddSetupGridEntity> ProjectsEditLoadCenter(Guid SQCenterID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditLoadCenter";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQCenterID", SQCenterID);
                return _dBContext.ExecWithStoreProcedure<ProjectsAddSetupGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends one project key and maps the rows to ProjectsRefreshEntity; the procedure name
        /// string, including its capitals, must match the name in the database.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsEditPAYMENTSCHEDULE(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditPAYMENTSCHEDULE";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes the same project key as ProjectsEditPStagesD, which runs its procedure and then
        /// calls Save.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsEditPStages(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditPStages";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends one key and returns mapped rows; the related ProjectsEditStagesD and
        /// ProjectsEditStagesInsert take the same key or number.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsEditStages(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditStages";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends only the project key; the budget writes, ProjectsNewBudget and ProjectEditBudget,
        /// instead take the project number together with part, amounts and stage.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsEditBudget(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditBudget";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Differs from ProjectsEditStageBudget, which follows, only in the procedure name it sets;
        /// both send the same single key and map to the same entity.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsEditStageBudgetM(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditStageBudgetM";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same single-key call shape as ProjectsEditStageBudgetM, but with its own
        /// procedure name.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsEditStageBudget(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditStageBudget";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns rows like a read; whatever copying takes place happens inside the procedure,
        /// since no rows are built or moved in C#.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsCopyStageBudget(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsCopyStageBudget";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Follows the same single-key shape as ProjectsCopyStageBudget; any work beyond the call
        /// happens in the procedure.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsCopyRESOURCES(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsCopyRESOURCES";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends one key; the mapped rows share ProjectsRefreshEntity with the other edit reads in
        /// this class.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsEditCONTACTS(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditCONTACTS";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends one project key and returns ProjectsRefreshEntity rows; the problem-log writes are
        /// ProjectsNewcmd4 and ProjectEditcmd4, which return "Done" instead.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsEditPROBLEMLOG(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditPROBLEMLOG";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends one project key and maps the rows to ProjectsRefreshEntity; nothing is filtered or
        /// sorted in C#.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsEditPROJECTLOG(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditPROJECTLOG";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends one project key; ProjectEditRemoveFiles takes the same key under a different
        /// procedure name.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsEditFiles(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditFiles";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends one project key; ProjectsAfterEditResources, by contrast, takes a part and a
        /// barcode rather than a project key.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsEditRESOURCES(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditRESOURCES";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends one project key; ProjectsNewcmd7 takes the same project number along with the
        /// insurance values.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsEditINSURANCE(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditINSURANCE";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends one project key; ProjectsNewcmd8 takes the same project number along with
        /// guarantee values and returns "Done".
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsEditGUARANTEES(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditGUARANTEES";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends one key and returns the mapped rows, with no Save call.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsEditOTHERFINANCIAL(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditOTHERFINANCIAL";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses strProject and intModule instead of SQProjID, so this read takes both a project and
        /// a module number; both are sent unchanged.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsEditCHECKLIST(string strProject, int intModule)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditCHECKLIST";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strProject", strProject);
                _dBContext.AddParameters("intModule", intModule);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes the same two arguments as ProjectsEditCHECKLIST; only the procedure name differs.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsEditCHECKLISTLineFieldList(string strProject, int intModule)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditCHECKLISTLineFieldList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strProject", strProject);
                _dBContext.AddParameters("intModule", intModule);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the same 33 normalised parameters as ProjectsNewcmd1, adds SQOldProjNumber, and
        /// runs ProjectsEditcmd1 inside its own TransactionScope; the only other difference is how
        /// the sales name is handled.
        /// </summary>
        public IEnumerable<ProjectsAddLoadEntity> ProjectsEditcmd1(
            string SQstrProjNumber,
            string SQstrProjName,
            string SQstrCustName,
            Guid? SQuidCenterID,
            int SQintProjType,
            int SQintStatus,
            DateTime SQdteSubmitted,
            DateTime SQdteAccepted,
            DateTime SQdteBegins,
            DateTime SQdteEstComplete,
            DateTime SQdteActComplete,
            decimal SQdecDeposit,
            DateTime SQdteDepRec,
            bool SQbitRetainAmt,
            bool SQbitRetainPct,
            decimal SQdecRetainAmt,
            decimal SQdecRetainPct,
            DateTime SQdteRetainEstRcpt,
            DateTime SQdteRetainActRcpt,
            string SQstrField1,
            string SQstrField2,
            string SQstrField3,
            string SQstrField4,
            string SQstrField5,
            string SQstrField6,
            string SQstrField7,
            string SQstrField8,
            string SQstrField9,
            string SQstrField10,
            DateTime SQdteField11,
            DateTime SQdteField12,
            string SQstrNotes,
            string SQstrSalesName,
            string SQOldProjNumber)
        {
            try
            {
                // Same commit rule as in ProjectsNewcmd1: Complete runs only after the procedure
                // returns, so an exception leaves the transaction to roll back.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ProjectsEditcmd1";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQstrProjNumber", string.IsNullOrEmpty(SQstrProjNumber) ? string.Empty : SQstrProjNumber);
                    _dBContext.AddParameters("SQstrProjName", string.IsNullOrEmpty(SQstrProjName) ? string.Empty : SQstrProjName);
                    _dBContext.AddParameters("SQstrCustName", string.IsNullOrEmpty(SQstrCustName) ? string.Empty : SQstrCustName);
                    // Same center ID rule as when adding: Guid.Empty becomes DBNull, while a null
                    // Guid? goes through as a null reference.
                    _dBContext.AddParameters("SQuidCenterID", (SQuidCenterID == Guid.Empty) ? DBNull.Value : (object)SQuidCenterID);
                    _dBContext.AddParameters("SQintProjType", SQintProjType == null ? DBNull.Value : (object)SQintProjType);
                    _dBContext.AddParameters("SQintStatus", SQintStatus == null ? DBNull.Value : (object)SQintStatus);
                    _dBContext.AddParameters("SQdteSubmitted", SQdteSubmitted == default(DateTime) ? DBNull.Value : (object)SQdteSubmitted);
                    _dBContext.AddParameters("SQdteAccepted", SQdteAccepted == default(DateTime) ? DBNull.Value : (object)SQdteAccepted);
                    _dBContext.AddParameters("SQdteBegins", SQdteBegins == default(DateTime) ? DBNull.Value : (object)SQdteBegins);
                    _dBContext.AddParameters("SQdteEstComplete", SQdteEstComplete == default(DateTime) ? DBNull.Value : (object)SQdteEstComplete);
                    _dBContext.AddParameters("SQdteActComplete", SQdteActComplete == default(DateTime) ? DBNull.Value : (object)SQdteActComplete);
                    _dBContext.AddParameters("SQdecDeposit", SQdecDeposit == null ? DBNull.Value : (object)SQdecDeposit);
                    _dBContext.AddParameters("SQdteDepRec", SQdteDepRec == default(DateTime) ? DBNull.Value : (object)SQdteDepRec);
                    _dBContext.AddParameters("SQbitRetainAmt", SQbitRetainAmt == null ? DBNull.Value : (object)SQbitRetainAmt);
                    _dBContext.AddParameters("SQdecRetainAmt", SQdecRetainAmt == null ? DBNull.Value : (object)SQdecRetainAmt);
                    _dBContext.AddParameters("SQbitRetainPct", SQbitRetainPct == null ? DBNull.Value : (object)SQbitRetainPct);
                    _dBContext.AddParameters("SQdecRetainPct", SQdecRetainPct == null ? DBNull.Value : (object)SQdecRetainPct);
                    _dBContext.AddParameters("SQdteRetainEstRcpt", SQdteRetainEstRcpt == default(DateTime) ? DBNull.Value : (object)SQdteRetainEstRcpt);
                    _dBContext.AddParameters("SQdteRetainActRcpt", SQdteRetainActRcpt == default(DateTime) ? DBNull.Value : (object)SQdteRetainActRcpt);
                    _dBContext.AddParameters("SQstrField1", string.IsNullOrEmpty(SQstrField1) ? string.Empty : SQstrField1);
                    _dBContext.AddParameters("SQstrField2", string.IsNullOrEmpty(SQstrField2) ? string.Empty : SQstrField2);
                    _dBContext.AddParameters("SQstrField3", string.IsNullOrEmpty(SQstrField3) ? string.Empty : SQstrField3);
                    _dBContext.AddParameters("SQstrField4", string.IsNullOrEmpty(SQstrField4) ? string.Empty : SQstrField4);
                    _dBContext.AddParameters("SQstrField5", string.IsNullOrEmpty(SQstrField5) ? string.Empty : SQstrField5);
                    _dBContext.AddParameters("SQstrField6", string.IsNullOrEmpty(SQstrField6) ? string.Empty : SQstrField6);
                    _dBContext.AddParameters("SQstrField7", string.IsNullOrEmpty(SQstrField7) ? string.Empty : SQstrField7);
                    _dBContext.AddParameters("SQstrField8", string.IsNullOrEmpty(SQstrField8) ? string.Empty : SQstrField8);
                    _dBContext.AddParameters("SQstrField9", string.IsNullOrEmpty(SQstrField9) ? string.Empty : SQstrField9);
                    _dBContext.AddParameters("SQstrField10", string.IsNullOrEmpty(SQstrField10) ? string.Empty : SQstrField10);
                    _dBContext.AddParameters("SQdteField11", (SQdteField11 == default(DateTime)) ? DBNull.Value : (object)SQdteField11);
                    _dBContext.AddParameters("SQdteField12", (SQdteField12 == default(DateTime)) ? DBNull.Value : (object)SQdteField12);
                    _dBContext.AddParameters("SQstrNotes", string.IsNullOrEmpty(SQstrNotes) ? string.Empty : SQstrNotes);
                    // Unlike ProjectsNewcmd1, any sales name containing "-- None --" becomes
                    // DBNull and an empty string is sent as empty. Contains is ordinal and
                    // case-sensitive, so "-- none --" is sent as text, and a null SQstrSalesName
                    // throws, so callers must pass a non-null value.
                    if (SQstrSalesName.Contains("-- None --"))
                    {
                        _dBContext.AddParameters("SQstrSalesName", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("SQstrSalesName", SQstrSalesName);
                    }
                    // The old project number follows the same rule as the other texts: null or
                    // empty becomes string.Empty.
                    _dBContext.AddParameters("SQOldProjNumber", (string.IsNullOrEmpty(SQOldProjNumber) ? string.Empty : SQOldProjNumber));
                    IEnumerable<ProjectsAddLoadEntity> entities = _dBContext.ExecWithStoreProcedure<ProjectsAddLoadEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    scope.Complete();
                    // The scope is completed before the rows are returned, so the edit counts as
                    // committed only when this point is reached.
                    return entities;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the non-generic execute and then Save, returning "Done"; ProjectsEditPStagesInsert,
        /// the matching insert, returns mapped rows instead and does not call Save.
        /// </summary>
        public string ProjectsEditPStagesD(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditPStagesD";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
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
        /// Takes the same two arguments as ProjectsNewPStages, again with no null handling, but
        /// sets a different procedure name.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsEditPStagesInsert(string SQstrProjNumber, string SQstrParentStage)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditPStagesInsert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrProjNumber", SQstrProjNumber);
                _dBContext.AddParameters("SQstrParentStage", SQstrParentStage);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Has the same write-and-save shape as ProjectsEditPStagesD, keyed by SQProjID, and
        /// returns "Done" only after Save.
        /// </summary>
        public string ProjectsEditStagesD(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditStagesD";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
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
        /// Matches ProjectsNewStages except that SQstrParentStage is passed as given, so a null
        /// parent stage is not turned into DBNull here.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsEditStagesInsert(string SQstrProjNumber, string SQstrStage, string SQstrParentStage, DateTime SQdteDueDate, DateTime SQdteExpectedCloseDate, DateTime? SQdteActualCloseDate, int SQintPercentComplete)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectsEditStagesInsert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrProjNumber", SQstrProjNumber);
                _dBContext.AddParameters("SQstrStage", SQstrStage);
                _dBContext.AddParameters("SQstrParentStage", SQstrParentStage);
                _dBContext.AddParameters("SQdteDueDate", SQdteDueDate);
                _dBContext.AddParameters("SQdteExpectedCloseDate", SQdteExpectedCloseDate);
                // A null close date becomes DBNull; otherwise .Value is sent, so no exception
                // comes from an unset date.
                _dBContext.AddParameters("SQdteActualCloseDate", SQdteActualCloseDate == null ? DBNull.Value : (object)SQdteActualCloseDate.Value);
                _dBContext.AddParameters("SQintPercentComplete", SQintPercentComplete);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs through the generic read path and returns mapped rows without calling Save, unlike
        /// ProjectsEditPStagesD and ProjectsEditStagesD, which execute and then save.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> BudgetD(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "BudgetD";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Like BudgetD, this method uses the generic execute path, sends one key and does not call
        /// Save.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectEditStageBudgetD(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectEditStageBudgetD";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// ProjectEditcmd3d, 4d, 5d, 7d, 8d, 9d and ProjectEditcmd17 each send only SQProjID and
        /// map any rows to ProjectsRefreshEntity; they differ only in the procedure name they set.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectEditcmd3d(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectEditcmd3d";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Follows the same shape as ProjectEditcmd3d; the key is passed as given, so a null
        /// reaches AddParameters as a null reference.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectEditcmd4d(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectEditcmd4d";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Has the same single-key generic-read shape, with no Save call afterwards.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectEditcmd5d(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectEditcmd5d";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Has the same single-key generic-read shape, with no Save call afterwards.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectEditcmd7d(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectEditcmd7d";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Has the same single-key generic-read shape, with no Save call afterwards.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectEditcmd8d(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectEditcmd8d";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Has the same single-key generic-read shape, with no Save call afterwards.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectEditcmd9d(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectEditcmd9d";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends SQProjID, whereas ProjectsNewcmd17 sends SQstrProjNumber, even though both take
        /// one string.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectEditcmd17(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectEditcmd17";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Write-and-save with a single key: it runs the procedure, calls Save and returns "Done".
        /// Any failure is rethrown, so the caller never receives "Done" for a failed call.
        /// </summary>
        public string ProjectDeleteClick(string SQProjID)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectDeleteClick";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQProjID", SQProjID);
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
        /// Takes the same six arguments and applies the same null-stage rule as ProjectsNewBudget,
        /// sending them to ProjectEditBudget.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectEditBudget(string SQstrProjNumber, string SQstrPartNumber, decimal SQdecQty, decimal SQdecCost, decimal SQdecRevenue, string SQstrStage)
        {
            try
            {
                _dBContext.ProcedureName = "ProjectEditBudget";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrProjNumber", SQstrProjNumber);
                _dBContext.AddParameters("SQstrPartNumber", SQstrPartNumber);
                _dBContext.AddParameters("SQdecQty", SQdecQty);
                _dBContext.AddParameters("SQdecCost", SQdecCost);
                _dBContext.AddParameters("SQdecRevenue", SQdecRevenue);
                _dBContext.AddParameters("SQstrStage", SQstrStage == null ? DBNull.Value : (object)SQstrStage);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes the same arguments as ProjectsNewStageBudget, again without range checks, and
        /// sends them to ProjectEditStageBudget.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectEditStageBudget(string SQstrProjNumber, string SQstrStage, int SQintMonth, int SQintPercentage)
        {
            try
            {

                _dBContext.ProcedureName = "ProjectEditStageBudget";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrProjNumber", SQstrProjNumber);
                _dBContext.AddParameters("SQstrStage", SQstrStage);
                _dBContext.AddParameters("SQintMonth", SQintMonth);
                _dBContext.AddParameters("SQintPercentage", SQintPercentage);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends part number and barcode as given; unlike GetInventoryDataForProjectBudget, null is
        /// not replaced by an empty string here.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsAfterEditResources(string SQPart, string SQBarCode)
        {
            try
            {

                _dBContext.ProcedureName = "ProjectsAfterEditResources";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPart", SQPart);
                _dBContext.AddParameters("SQBarCode", SQBarCode);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes the same two arguments as ProjectsAfterEditResources with the same lack of null
        /// handling, under its own procedure name.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> ProjectsAfterEditBudget(string SQPart, string SQBarCode)
        {
            try
            {

                _dBContext.ProcedureName = "ProjectsAfterEditBudget";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPart", SQPart);
                _dBContext.AddParameters("SQBarCode", SQBarCode);
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A parameterless read whose rows map to ProjectsRefreshEntity, like the project reads.
        /// </summary>
        public IEnumerable<ProjectsRefreshEntity> RefreshProvince()
        {
            try
            {
                _dBContext.ProcedureName = "RefreshProvince";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<ProjectsRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Returns a single InvEntity: FirstOrDefault takes the first mapped row and ignores any
        /// others, and gives null when the procedure returns no rows, so callers must check for
        /// null.
        /// </summary>
        public InvEntity GetInventoryDataForProjectBudget(string partNumber, string barcode)
        {
            try
            {
                _dBContext.ProcedureName = "GetInventoryDataForProjectBudget";
                _dBContext.CreateParameters();
                // The parameter names here are Part and BarCode, without the SQ prefix used
                // elsewhere; null and empty inputs both become string.Empty before they are sent.
                _dBContext.AddParameters("Part", string.IsNullOrEmpty(partNumber) ? string.Empty : partNumber);
                _dBContext.AddParameters("BarCode", string.IsNullOrEmpty(barcode) ? string.Empty : barcode);
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
