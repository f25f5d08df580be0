/*
 * Reads contract details for a date range and searches users by text. The contract query returns a
 * DataTable straight from its procedure. The user search turns each returned row into a new
 * UserEntity that holds only UserName and Name, and collects them in a List.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    public class RptGLActiveContractService : BaseService
    {
        public RptGLActiveContractService() : base(false)
        {
        }

        /// <summary>
        /// inquery is sent as SQstrContactPerson, the dates as SQdteFromDate and SQdteToDate, and
        /// the inactive flag as SQbitInactive.
        /// </summary>
        public DataTable GetRptGLActiveContractData(string inquery, DateTime StartDate, DateTime FinishDate, bool IsChkInactive)
        {
            try
            {
                _dBContext.ProcedureName = "prRptMonthlyContractDtls";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrContactPerson", inquery);
                _dBContext.AddParameters("SQdteFromDate", StartDate);
                _dBContext.AddParameters("SQdteToDate", FinishDate);
                _dBContext.AddParameters("SQbitInactive", IsChkInactive);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public IEnumerable<Palladium.Entities.UserEntity> Users_Search(string searchText)
        {
            try
            {
                _dBContext.ProcedureName = "UsersSearch";
                _dBContext.CreateParameters();
                // A null search text becomes an empty string, so the procedure always receives a
                // value for SearchText.
                _dBContext.AddParameters("SearchText", (searchText ?? ""));
                // GetExecuteSqlCommand is called only after ProcedureName and the parameters are
                // in place.
                var Data1 = _dBContext.ExecWithStoreProcedure<Palladium.Entities.UserEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                List<Palladium.Entities.UserEntity> UserEntityModel = new List<Palladium.Entities.UserEntity>();
                // Copies only UserName and Name, so the other properties of the new entities keep
                // their defaults. Building the list here also reads every result before the method
                // returns, while still inside the try block.
                foreach (var x in Data1)
                {
                    Palladium.Entities.UserEntity objEvnt = new Palladium.Entities.UserEntity();
                    objEvnt.UserName = x.UserName;
                    objEvnt.Name = x.Name;
                    UserEntityModel.Add(objEvnt);
                }
                return UserEntityModel;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
