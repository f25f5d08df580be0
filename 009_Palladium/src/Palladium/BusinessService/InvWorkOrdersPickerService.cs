/*
 * Fetches work orders for a picker by running the GetInvDocDetails procedure through the
 * _dBContext inherited from BaseService, in the order set procedure name, create parameters, add
 * parameters, execute.
 */
using Palladium.Entities.Inventory;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService
{
    public class InvWorkOrdersPickerService : BaseService
    {
        #region Constructor
        public InvWorkOrdersPickerService() : base(false)
        {
        }
        #endregion

        #region Public Function:

        public IEnumerable<WorkOrderEntity> GetInvDocDetails(string type, string selectionField, bool assemblyLaunched, string workCentre, string workCentreCode, string startDate, string endDate, string sort)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvDocDetails";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("Type", type);
                _dBContext.AddParameters("SelectionField", selectionField);
                _dBContext.AddParameters("AssemblyLaunched", assemblyLaunched);
                // An empty or null work centre or code is sent as DBNull.Value, so the procedure
                // sees a database null in both cases; the date and sort strings are passed as
                // given.
                _dBContext.AddParameters("WorkCentre", !string.IsNullOrEmpty(workCentre) ? workCentre : (object)DBNull.Value);
                _dBContext.AddParameters("WorkCentreCode", !string.IsNullOrEmpty(workCentreCode) ? workCentreCode : (object)DBNull.Value);
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("EndDate", endDate);
                _dBContext.AddParameters("Sort", sort);

                return _dBContext.ExecWithStoreProcedure<WorkOrderEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
