/*
 * Changes a server password by passing the user name and new password as the two parameters of the
 * ChangeServerPassword stored procedure. The procedure runs on the connection that
 * manageConnectionString returns for an empty key, and the method returns "Done" once the call
 * completes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Palladium.BusinessService.HelperService;

namespace Palladium.BusinessService.ControlPanel
{
    public class ServerPasswordService : BaseService
    {
        #region Constructor
        public ServerPasswordService()
            : base(false)
        { }
        #endregion

        public string ChangeServerPassword(string username, string password)
        {
            try
            {
                List<SqlParameter> parameterList = new List<SqlParameter>();
                parameterList.Add(new SqlParameter { ParameterName = "strUserName", Value = username });
                parameterList.Add(new SqlParameter { ParameterName = "strPassword", Value = password });

                // The empty key and trailing 0 are passed as they stand. If the call throws, the
                // exception propagates and no string is returned.
                ADONetOperations.ADOExecuteNonQuery(manageConnectionString.GetConnection(""), "ChangeServerPassword", parameterList, 0);
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }

    }
}
