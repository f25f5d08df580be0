/*
 * Fetches CRM calendar data by calling stored procedures in two ways. The methods ending in ADO,
 * and GetFirstYearDate and GetLastYearCount, use ADONetOperations with a connection from
 * manageConnectionString and a SqlParameter list, then convert the DataTable to entities. The
 * others set a procedure name and parameters on the shared _dBContext and execute it.
 * GetCRMCalendarDetails and GetCRMCalendarDetailsADO call the same procedure with the same
 * parameter names, as do GetUserListCalendar and GetUserListCalendarADO. Each method catches and
 * rethrows exceptions with no handling of its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Palladium.BusinessService.HelperService;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService.CRM
{
    public class CRMCalendarService : BaseService
    {
        public CRMCalendarService()
            : base(false)
        {
        }

        /// <summary>
        /// Returns the calendar entries for userName, with isAdmin passed to the procedure
        /// unchanged as IsAdmin.
        /// </summary>
        public IEnumerable<CRMCalendarEntity> GetCRMCalendarDetailsADO(string userName,bool isAdmin)
        {
                try
                {
                    List<SqlParameter> parameterList = new List<SqlParameter>();
                    parameterList.Add(new SqlParameter { ParameterName = "UserName", Value = userName });
                    parameterList.Add(new SqlParameter { ParameterName = "IsAdmin", Value = isAdmin });             

                    DataTable dtListbyUserType = ADONetOperations.GetDataInDataTable(manageConnectionString.GetConnection(""), "GetCRMCalendarDetails", parameterList);

                    // ConvertToList is called only when at least one row exists. Zero rows gives a
                    // new empty list, so callers never receive null from this path.
                    if (dtListbyUserType.Rows.Count > 0)
                    {
                        return ADONetOperations.ConvertToList<CRMCalendarEntity>(dtListbyUserType);
                    }
                    else
                    {
                        return new List<CRMCalendarEntity>();
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
        }

        /// <summary>
        /// Asks the GetFirstYearDate procedure for a date given the last-year and current-year
        /// dates. It falls back to currentYearDate when the procedure returns no rows.
        /// </summary>
        public DateTime GetFirstYearDate(DateTime currentYearDate, DateTime lYdate)
        {
            try
            {
                List<SqlParameter> parameterList = new List<SqlParameter>();
                parameterList.Add(new SqlParameter { ParameterName = "dteLY", Value = lYdate });
                parameterList.Add(new SqlParameter { ParameterName = "dteCurrent", Value = currentYearDate });

                DataTable dtListbyUserType = ADONetOperations.GetDataInDataTable(manageConnectionString.GetConnection(""), "GetFirstYearDate", parameterList);

                if (dtListbyUserType.Rows.Count > 0)
                {
                    // Only the first column of the first row is read. It is turned into text and
                    // parsed back with Convert.ToDateTime under the current culture. A DBNull in
                    // that cell becomes an empty string, which makes Convert.ToDateTime throw
                    // FormatException.
                    return Convert.ToDateTime(dtListbyUserType.Rows[0][0].ToString());
                }
                else
                {
                    return currentYearDate;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This is the context-based counterpart of GetCRMCalendarDetailsADO. The result is
        /// whatever ExecWithStoreProcedure yields, with no empty-list substitution done here.
        /// </summary>
        public IEnumerable<CRMCalendarEntity> GetCRMCalendarDetails(string userName, bool isAdmin)
        {
            try
            {
                _dBContext.ProcedureName = "GetCRMCalendarDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("IsAdmin", isAdmin);

                IEnumerable<CRMCalendarEntity> lstallBackoffice = _dBContext.ExecWithStoreProcedure<CRMCalendarEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return lstallBackoffice;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<CRMUserEntity> GetUserListCalendarADO()
        {
            try
            {               

                // A null parameter list is passed because this procedure call adds no arguments.
                DataTable dtListbyUserType = ADONetOperations.GetDataInDataTable(manageConnectionString.GetConnection(""), "GetUserListCalendar", null);

                // As in the other ADO methods, zero rows returns a new empty list instead of
                // converting an empty table.
                if (dtListbyUserType.Rows.Count > 0)
                {
                    return ADONetOperations.ConvertToList<CRMUserEntity>(dtListbyUserType);
                }
                else
                {
                    return new List<CRMUserEntity>();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<CRMUserEntity> GetUserListCalendar()
        {
            try
            {
                // This uses the same procedure as GetUserListCalendarADO, run through the context
                // instead of ADONetOperations.
                _dBContext.ProcedureName = "GetUserListCalendar";
                _dBContext.CreateParameters();               

                IEnumerable<CRMUserEntity> lstUserList = _dBContext.ExecWithStoreProcedure<CRMUserEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return lstUserList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public CRMActivityActionEntity GetActivityActionsByID(long id)
        {
            try
            {
                _dBContext.ProcedureName = "GetActivityActionsByID";
                _dBContext.CreateParameters();
                // The id is sent as ActivityActionID, and the method expects the procedure to
                // return at least one matching row.
                _dBContext.AddParameters("ActivityActionID", id);

                IEnumerable<CRMActivityActionEntity> lstallBackoffice = _dBContext.ExecWithStoreProcedure<CRMActivityActionEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                // First() throws InvalidOperationException when no row comes back for the ID. The
                // catch block rethrows it, so callers must handle a missing ID.
                return lstallBackoffice.First();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<CRMActivityActionEntity> LoadCRMNotifitcationDetails(string userName)
        {
            try
            {
                _dBContext.ProcedureName = "LoadCRMNotifitcationDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", userName);
                // CurrentDate is taken from DateTime.Now, the local clock of the machine running
                // this code, not from the database. Its value therefore depends on this machine's
                // clock and time zone.
                _dBContext.AddParameters("CurrentDate", DateTime.Now);

                IEnumerable<CRMActivityActionEntity> lstNotificationDetails = _dBContext.ExecWithStoreProcedure<CRMActivityActionEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return lstNotificationDetails;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public int GetLastYearCount()
        {
            try
            {
                // The scalar result goes through Convert.ToInt32, so a null result becomes 0
                // rather than throwing.
                int iCount = Convert.ToInt32(ADONetOperations.GetScalarValue(manageConnectionString.GetConnection(""), "GetLastYearCount", null));                
                return iCount;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
