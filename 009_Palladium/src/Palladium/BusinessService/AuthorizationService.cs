/*
 * Reads authorization lookup data through stored procedures on the shared database context
 * inherited from BaseService. Each method names the procedure, resets the parameter list, adds any
 * inputs, then runs the command built from that state, so the steps must stay in that order.
 */
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService
{
    public class AuthorizationService : BaseService
    {
        public AuthorizationService() : base(false)
        {

        }
        public IEnumerable<string> GetAuthorizationReason()
        {
            try
            {
                _dBContext.ProcedureName = "GetAuthorizationReason";
                _dBContext.CreateParameters();
                // The rows are copied into a list here, so the procedure has run before the method
                // returns.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public int GetAuthorizationRequired(int authorizationType)
        {
            try
            {
                _dBContext.ProcedureName = "GetAuthorizationRequired";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("authorizationType", authorizationType);
                // FirstOrDefault gives 0 when the procedure returns no rows, so a caller cannot
                // tell an empty result from a stored 0.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
