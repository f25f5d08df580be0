/*
 * Stores, reads and removes per-customer trading times through stored procedures on the _dBContext
 * inherited from BaseService. Each row holds a customer name, a day, a from and to time, an
 * enquiry type and an enabled flag. Adding sends the whole list as one table-valued parameter,
 * built lazily by a record iterator. Finding, searching and deleting pass scalar parameters by
 * setting ProcedureName, then calling CreateParameters, then adding values before executing. Any
 * exception is caught and thrown again to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Common.Enums;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System.Data.SqlClient;
using System.Data;
using Palladium.Common.Helpers;
using Microsoft.SqlServer.Server;
using Palladium.Entities.CommonEntity;
using System.Transactions;

namespace Palladium.BusinessService
{
    public class CustomerTradingTimesService : BaseService
    {
        public CustomerTradingTimesService() : base(false) { }

        /// <summary>
        /// Sends every entity in one stored procedure call, then saves and clears the context's
        /// parameters; the returned value is always 0, whatever the procedure does.
        /// </summary>
        public int AddCustomerTradingTimes(List<CustomerTradingTimesEntity> customerTradingTimesEntity)
        {
            int intReturn = 0;

            try
            {
                SqlParameter ppCustomerTradingTimesTable = new SqlParameter("@CustomerTradingTimesTable", SqlDbType.Structured);
                // An empty list sends null instead of an empty record set, because ADO.NET rejects
                // a SqlDataRecord enumeration that yields no rows for a structured parameter; a
                // null list throws at Count() before any database call.
                ppCustomerTradingTimesTable.Value = customerTradingTimesEntity.Count() > 0 ? CreateSqlDataRecordCustomerTradingTimesTable(customerTradingTimesEntity) : null;
                ppCustomerTradingTimesTable.TypeName = "CustomerTradingTimesTableType";            
               
                _dBContext.ExecuteWithStoreProcedure("AddCustomerTradingTimes @CustomerTradingTimesTable", ppCustomerTradingTimesTable);
                _dBContext.Save();
                _dBContext.ClearParameters();

            }
            catch (Exception exThrow)
            {
                throw exThrow;
            }
            return intReturn;
        }

        /// <summary>
        /// Returns the trading-time rows that FindCustomerTradingTimes yields for one customer
        /// name, mapped onto CustomerTradingTimesEntity.
        /// </summary>
        public List<CustomerTradingTimesEntity> FindCustomerTradingTimes(string custName)
        {
            List<CustomerTradingTimesEntity> lstreturn = new List<CustomerTradingTimesEntity>();

            try
            {
                // ProcedureName must be set before CreateParameters and AddParameters, because
                // GetExecuteSqlCommand builds the command text from the state these calls leave on
                // the shared context.
                this._dBContext.ProcedureName = "FindCustomerTradingTimes";
                this._dBContext.CreateParameters();


                this._dBContext.AddParameters("CustName", custName);

                lstreturn = this._dBContext.ExecWithStoreProcedure<CustomerTradingTimesEntity>(this._dBContext.GetExecuteSqlCommand(),
                    this._dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception exThrow)
            {

                throw exThrow;
            }

            return lstreturn;
        }

        /// <summary>
        /// Removes trading times for the named customer and saves; like the add method, it always
        /// returns 0.
        /// </summary>
        public int DeleteCustomerTradingTimes(string custName)
        {
            int intReturn = 0;

            try
            {

                this._dBContext.ProcedureName = "DeleteCustomerTradingTimes";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("CustName", custName);

                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(),
                this._dBContext.Parameters.ToArray());

                this._dBContext.Save();
            }
            catch (Exception exThrow)
            {
                throw exThrow;
            }

            return intReturn;
        }

        /// <summary>
        /// Filters by both customer name and enquiry type through CustomerTradingTimesSearch, so
        /// the same customer can have different enabled days per enquiry type.
        /// </summary>
        public List<CustomerTradingTimesEntity> GetCustomerEnabledDaysByEnquiryType(string custname, string type)
        {
            List<CustomerTradingTimesEntity> lstreturn = new List<CustomerTradingTimesEntity>();
            try
            {
                _dBContext.ProcedureName = "CustomerTradingTimesSearch";
                _dBContext.CreateParameters();


                _dBContext.AddParameters("CustName", custname);
                _dBContext.AddParameters("EnqType", type);

                lstreturn = _dBContext.ExecWithStoreProcedure<CustomerTradingTimesEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception exThrow)
            {

                throw exThrow;
            }

            return lstreturn;
        }

        /// <summary>
        /// Yields one reused SqlDataRecord, overwritten for each entity, which lets SqlClient
        /// stream rows as it reads them. A caller that buffers the records, for example with
        /// ToList, would get copies of one object that all hold the last row's values. The body
        /// runs only when SqlClient enumerates it during execution.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordCustomerTradingTimesTable(List<CustomerTradingTimesEntity> customerTradingTimesEntity)
        {
            SqlMetaData[] metaData = new SqlMetaData[6] {
                new SqlMetaData("CustName", SqlDbType.NVarChar, 50),
                new SqlMetaData("Day", SqlDbType.NVarChar, 50),
                new SqlMetaData("FromTime", SqlDbType.Time),
                new SqlMetaData("ToTime", SqlDbType.Time),
                new SqlMetaData("EnqType", SqlDbType.NVarChar, 50),
                new SqlMetaData("IsEnabled", SqlDbType.Bit),
            };

            var lineRow = new SqlDataRecord(metaData);

            foreach (CustomerTradingTimesEntity drow in customerTradingTimesEntity)
            {
                // Ordinals 0 to 5 must match the metaData order above and the column order of
                // CustomerTradingTimesTableType.
                lineRow.SetSqlString(0, drow.CustName);
                lineRow.SetSqlString(1, drow.Day);
                lineRow.SetTimeSpan(2, drow.FromTime);
                lineRow.SetTimeSpan(3, drow.ToTime);
                lineRow.SetString(4, drow.EnqType);
                lineRow.SetBoolean(5, drow.IsEnabled);

                yield return lineRow;
            }
        }
    }
}
