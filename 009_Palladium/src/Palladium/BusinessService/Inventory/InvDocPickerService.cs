/*
 * Fetches inventory document picker rows by running the GetInvDocPickerData stored procedure
 * through the database context inherited from BaseService. The method sets up that context in a
 * fixed order: first the procedure name, then CreateParameters, then each named parameter. It then
 * runs the command from GetExecuteSqlCommand with the collected Parameters.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Linq;
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.Model;


namespace Palladium.BusinessService.Inventory
{
    public class InvDocPickerService : BaseService
    {
        public InvDocPickerService() : base(false)
        {

        }
        public IEnumerable<InvDocPickerEntity> GetInvDocPickerData(DateTime startDate, DateTime endDate, int invToFind, string sortField, bool fromProductionSchedule, bool showAll, bool IsFromConvert, int SelectionIndex)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvDocPickerData";
                _dBContext.CreateParameters();
                // Both dates are sent as yyyy-MM-dd strings, so any time of day on startDate or
                // endDate is dropped before the procedure sees them.
                _dBContext.AddParameters("StartDate", startDate.ToString("yyyy-MM-dd"));
                _dBContext.AddParameters("EndDate", endDate.ToString("yyyy-MM-dd"));
                _dBContext.AddParameters("InvToFind", invToFind);
                _dBContext.AddParameters("SortField", sortField);
                _dBContext.AddParameters("FromProductionSchedule", fromProductionSchedule);
                _dBContext.AddParameters("ShowAll", showAll);
                _dBContext.AddParameters("IsFromConvert", IsFromConvert);
                _dBContext.AddParameters("SelectionIndex", SelectionIndex);

                // ToList runs the procedure here and returns a materialized list, so the query has
                // finished before the method returns.
                return _dBContext.ExecWithStoreProcedure<InvDocPickerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
