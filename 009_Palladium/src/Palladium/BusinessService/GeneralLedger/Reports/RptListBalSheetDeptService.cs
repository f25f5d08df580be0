/*
 * Runs the five stored procedures behind a departmental balance sheet listing and returns each
 * result as a DataTable. Unlike most methods in the other report services, none of these sets
 * ProcedureName: each calls CreateParameters, adds named parameters to the inherited _dBContext,
 * and passes the procedure name as a literal to ExecWithStoreProcedureDataTable. The queries pair
 * up: _3 sends the parameters of _2 plus SQDept, and _5 sends those of _4 plus SQDept, while _1
 * takes a department and year id without a date. Every call sends all three year flags.
 */
using System;
using System.Data;
using Palladium.BusinessService;
using Palladium.Model.DBContext;
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using NorreLio.Obberen.Common.Settings;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    public class RptListBalSheetDeptService : BaseService
    {
        public RptListBalSheetDeptService() : base(false)
        {
        }

        /// <summary>
        /// SQDept is passed as the string given, alongside the year flags and SQuidYearID.
        /// </summary>
        public DataTable ucRptListBalSheetDeptLoadQuery_1(bool optCurrentYear, bool optPreviousYear, bool optHistoryYear, string SQDept, Guid SQuidYearID)
        {
            try
            {
                // ProcedureName keeps whatever value it held before; the procedure that runs is
                // the literal name in the execute call.
                _dBContext.CreateParameters();

                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear);
                _dBContext.AddParameters("SQDept", SQDept);
                _dBContext.AddParameters("SQuidYearID", SQuidYearID);

                return _dBContext.ExecWithStoreProcedureDataTable("SPRptListBalSheetDeptLoadQuery_1", _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds an as-at date and the From and To bounds named for AccountLegendRev and
        /// AccountLegendExp, each sent as an int.
        /// </summary>
        public DataTable ucRptListBalSheetDeptLoadQuery_2(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, bool optHistoryYear_IsChecked, DateTime dtpAsAt, Guid uidYearID, int oAccountLegendRev_GLNumberFrom, int oAccountLegendRev_GLNumberTo, int oAccountLegendExp_GLNumberFrom, int oAccountLegendExp_GLNumberTo)
        {
            try
            {
                _dBContext.CreateParameters();

                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear_IsChecked);
                // The four bounds are added in a different order from the signature, but each name
                // gets its matching argument; oAccountLegendRev_GLNumberFrom, for example, goes to
                // SQintoAccountLegendRev_GLNumberFrom. Keep names and arguments paired when
                // editing.
                _dBContext.AddParameters("SQintoAccountLegendExp_GLNumberFrom", oAccountLegendExp_GLNumberFrom);
                _dBContext.AddParameters("SQintoAccountLegendRev_GLNumberTo", oAccountLegendRev_GLNumberTo);
                _dBContext.AddParameters("SQintoAccountLegendRev_GLNumberFrom", oAccountLegendRev_GLNumberFrom);
                _dBContext.AddParameters("SQintoAccountLegendExp_GLNumberTo", oAccountLegendExp_GLNumberTo);
                _dBContext.AddParameters("SQAsAtDate", dtpAsAt);
                _dBContext.AddParameters("SQuidYearID", uidYearID);

                return _dBContext.ExecWithStoreProcedureDataTable("SPRptListBalSheetDeptLoadQuery_2", _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same parameters as _2, with SQDept added last.
        /// </summary>
        public DataTable ucRptListBalSheetDeptLoadQuery_3(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, bool optHistoryYear_IsChecked, DateTime dtpAsAt, Guid uidYearID, int oAccountLegendRev_GLNumberFrom, int oAccountLegendRev_GLNumberTo, int oAccountLegendExp_GLNumberFrom, int oAccountLegendExp_GLNumberTo, string SQDept)
        {
            try
            {
                _dBContext.CreateParameters();

                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear_IsChecked);
                _dBContext.AddParameters("SQintoAccountLegendExp_GLNumberFrom", oAccountLegendExp_GLNumberFrom);
                _dBContext.AddParameters("SQintoAccountLegendRev_GLNumberTo", oAccountLegendRev_GLNumberTo);
                _dBContext.AddParameters("SQintoAccountLegendRev_GLNumberFrom", oAccountLegendRev_GLNumberFrom);
                _dBContext.AddParameters("SQintoAccountLegendExp_GLNumberTo", oAccountLegendExp_GLNumberTo);
                _dBContext.AddParameters("SQAsAtDate", dtpAsAt);
                _dBContext.AddParameters("SQuidYearID", uidYearID);
                // The department string is the only parameter _3 sends that _2 does not.
                _dBContext.AddParameters("SQDept", SQDept);

                return _dBContext.ExecWithStoreProcedureDataTable("SPRptListBalSheetDeptLoadQuery_3", _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends only the year flags, the as-at date and the year id, with no GL number bounds.
        /// </summary>
        public DataTable ucRptListBalSheetDeptLoadQuery_4(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, bool optHistoryYear_IsChecked, DateTime dtpAsAt, Guid uidYearID)
        {
            try
            {
                _dBContext.CreateParameters();

                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear_IsChecked);
                _dBContext.AddParameters("SQAsAtDate", dtpAsAt);
                _dBContext.AddParameters("SQuidYearID", uidYearID);

                return _dBContext.ExecWithStoreProcedureDataTable("SPRptListBalSheetDeptLoadQuery_4", _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the parameters of _4 plus SQDept.
        /// </summary>
        public DataTable ucRptListBalSheetDeptLoadQuery_5(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, bool optHistoryYear_IsChecked, DateTime dtpAsAt, Guid uidYearID, string SQDept)
        {
            try
            {
                _dBContext.CreateParameters();

                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear_IsChecked);
                _dBContext.AddParameters("SQAsAtDate", dtpAsAt);
                _dBContext.AddParameters("SQuidYearID", uidYearID);
                _dBContext.AddParameters("SQDept", SQDept);

                return _dBContext.ExecWithStoreProcedureDataTable("SPRptListBalSheetDeptLoadQuery_5", _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
