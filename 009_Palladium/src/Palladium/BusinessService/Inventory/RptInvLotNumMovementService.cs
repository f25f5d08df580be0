/*
 * Supplies data for a lot-number movement report through two stored-procedure calls on the
 * inherited _dBContext. One call fetches setup rows that match a search text. The other fetches
 * report rows for a date range and a list of part numbers. Each method sets the procedure name,
 * builds the parameter list, and then builds the command and executes it. The context carries the
 * name and parameters between those steps, so their order has to stay as it is.
 */
using Palladium.Entities.Inventory;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Palladium.BusinessService.Inventory
{
    public class RptInvLotNumMovementService : BaseService
    {
        public RptInvLotNumMovementService() : base(false)
        {
        }

        /// <summary>
        /// searchText is passed through as given, whether null or empty; this method does no
        /// filtering of its own.
        /// </summary>
        public IEnumerable<RptInvLotNumMovementEntity> LoadItems(string searchText)
        {
            try
            {
                _dBContext.ProcedureName = "rptInvGetRptInvLotNumMovementSetupList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SearchText", searchText);

                return _dBContext.ExecWithStoreProcedure<RptInvLotNumMovementEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                // The caught exception is rethrown, so a database failure reaches the caller
                // instead of turning into an empty sequence.
                throw ex;
            }
        }

        public IEnumerable<RptInvLotNumMovementListReportEntity> GetRptInvLotNumMovementReportData(DateTime StartDate, DateTime FinishDate, string itemList)
        {
            try
            {
                _dBContext.ProcedureName = "rptInvGetRptInvLotNumMovementReportDataList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQFinish", FinishDate);
                // The status values 1 and 2 are fixed here and cannot be set by callers.
                _dBContext.AddParameters("SQStatusIn", 1);
                _dBContext.AddParameters("SQStatusOut", 2);
                // itemList goes to SQPartNumber as a single string and is not split here.
                _dBContext.AddParameters("SQPartNumber", itemList);

                // Thirteen type parameters follow. Each is named with its own index and carries
                // that index as its value, from SQType0 = 0 through SQType12 = 12.
                _dBContext.AddParameters("SQType0", 0);
                _dBContext.AddParameters("SQType1", 1);
                _dBContext.AddParameters("SQType2", 2);
                _dBContext.AddParameters("SQType3", 3);
                _dBContext.AddParameters("SQType4", 4);
                _dBContext.AddParameters("SQType5", 5);
                _dBContext.AddParameters("SQType6", 6);
                _dBContext.AddParameters("SQType7", 7);
                _dBContext.AddParameters("SQType8", 8);
                _dBContext.AddParameters("SQType9", 9);
                _dBContext.AddParameters("SQType10", 10);
                _dBContext.AddParameters("SQType11", 11);
                _dBContext.AddParameters("SQType12", 12);
                return _dBContext.ExecWithStoreProcedure<RptInvLotNumMovementListReportEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
