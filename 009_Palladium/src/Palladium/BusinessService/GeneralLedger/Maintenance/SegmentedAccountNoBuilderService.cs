/*
 * Reads two general-ledger lookups through stored procedures on the shared _dBContext: the setup
 * codes stored for one segment ID, and the GL number for an account number string. Both set
 * ProcedureName, rebuild the parameter list, execute, and throw any exception again.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Palladium.Entities;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService.GeneralLedger.Maintenance
{
    public class SegmentedAccountNoBuilderService : BaseService
    {
        public SegmentedAccountNoBuilderService() : base(false)
        {
        }

        /// <summary>
        /// ToList runs the whole enumeration inside the try, so a read failure is caught and thrown
        /// again here rather than surfacing later at the caller.
        /// </summary>
        public IEnumerable<string> GetGLSegmentSetupCodeForSegID(int segID)
        {
            try
            {
                _dBContext.ProcedureName = "GetGLSegmentSetupCodeForSegID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SegID", segID);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// FirstOrDefault gives 0 when the procedure returns no row, so the caller cannot tell a
        /// missing account from a GL number of 0.
        /// </summary>
        public int GetAccountsGLNumber(string acctNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetAccountsGLNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("AcctNumber", acctNumber);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
