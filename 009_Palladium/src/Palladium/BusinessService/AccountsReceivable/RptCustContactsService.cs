/*
 * Serves the customer contacts report: a search over contacts, a job title list, and per-customer
 * report rows. Each method sets a stored procedure name on the inherited _dBContext, creates
 * parameters, adds values and executes. The calls share that context's state, so they run one
 * after another, and any exception goes back to the caller.
 */
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Model;
using System;
using System.Collections.Generic;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptCustContactsService : BaseService
    {
        public IEnumerable<ContactsListReportEntity> SearchContact(string searchBy, bool inActive, string username)
        {
            try
            {
                _dBContext.ProcedureName = "rptARSearchContact";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQSearchBy", searchBy);
                // BitInactive lacks the SQ prefix its neighbours use. Names are sent exactly as
                // written, so this one must match the procedure's parameter.
                _dBContext.AddParameters("BitInactive", inActive);
                _dBContext.AddParameters("SQUserName", username);

                return _dBContext.ExecWithStoreProcedure<ContactsListReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<string> ContactsJobTitles(string jobTitle)
        {
            try
            {
                _dBContext.ProcedureName = "rptARListContactsJobTitles";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("JobTitle", jobTitle);

                // Asking for string rather than an entity type means the rows come back as plain
                // text values, not mapped objects.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<ContactsListReportCustomersEntity> SearchContactReport(string Cust, long SQintJobTitle)
        {
            try
            {
                _dBContext.ProcedureName = "rptARSearchContactReport";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("Cust", Cust);
                // SQintJobTitle is sent as a long, while Cust goes as a string without an SQ
                // prefix.
                _dBContext.AddParameters("SQintJobTitle", SQintJobTitle);
                return _dBContext.ExecWithStoreProcedure<ContactsListReportCustomersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public RptCustContactsService() : base(false)
        {
        }
    }
}
