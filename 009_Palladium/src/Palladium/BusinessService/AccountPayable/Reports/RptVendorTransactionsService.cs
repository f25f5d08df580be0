/*
 * Loads data for the vendor transactions report. It provides a vendor grid for picking, three
 * report sections keyed by vendor number, and a combined result over a vendor list and date range.
 * Each method runs one stored procedure on the context inherited from BaseService, setting the
 * name, building parameters and executing in that order. Report 2 takes a transaction type with a
 * start and end date, report 3 takes only a start date, and SPRptVendorTransactions adds currency
 * options and an all-vendors flag.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;

namespace Palladium.BusinessService.AccountPayable.Reports
{
    public class RptVendorTransactionsService : BaseService
    {
        /// <summary>
        /// RptAPVendorTranGridLoad load
        /// </summary>
        /// <returns>IEnumerable of RptAPVendorTranGridLoad to return</returns>
        public IEnumerable<RptVendorTransactionsGridEntity> RptAPVendorTranGridLoad(string SQSearchBy, bool optSearch,bool chkInactive, string SQUserName)
        {
            try
            {
                // The grid takes the search text, search option and inactive flag from the caller,
                // plus the mode flag from SystemVariables.
                this._dBContext.ProcedureName = "RptAPVendorTranGridLoad";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQSearchBy", SQSearchBy);
                _dBContext.AddParameters("optSearch", optSearch);
                _dBContext.AddParameters("chkInactive", chkInactive);
                _dBContext.AddParameters("SQUserName", SQUserName);
                // This reads SystemVariables.IsBPToolsMode, a different member from the
                // IsBPToolsModes read by the other report services.
                _dBContext.AddParameters("blnBPToolsMode", Palladium.Common.Shared.SystemVariables.IsBPToolsMode);

                return this._dBContext.ExecWithStoreProcedure<RptVendorTransactionsGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// RptAPVendorTranReport1 load
        /// </summary>
        /// <returns>IEnumerable of RptAPVendorTranReport1 to return</returns>
        public IEnumerable<RptVendorTransactionsReport1Entity> RptAPVendorTranReport1(string SQVendorNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "RptAPVendorTranReport1";
                _dBContext.CreateParameters();
                // Only the vendor number is sent, so this section has no date or transaction type
                // filter.
                _dBContext.AddParameters("SQVendorNumber", SQVendorNumber);

                return this._dBContext.ExecWithStoreProcedure<RptVendorTransactionsReport1Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// RptAPVendorTranReport2 load
        /// </summary>
        /// <returns>IEnumerable of RptAPVendorTranReport2 to return</returns>
        public IEnumerable<RptVendorTransactionsReport2Entity> RptAPVendorTranReport2(string SQVendorNumber,int SQintTransType,DateTime SQStart, DateTime SQEnd)
        {
            try
            {
                this._dBContext.ProcedureName = "RptAPVendorTranReport2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQVendorNumber", SQVendorNumber);
                // SQintTransType is an int passed straight through, and the procedure sets what
                // each value means.
                _dBContext.AddParameters("SQintTransType", SQintTransType);
                _dBContext.AddParameters("SQStart", SQStart);
                _dBContext.AddParameters("SQEnd", SQEnd);

                return this._dBContext.ExecWithStoreProcedure<RptVendorTransactionsReport2Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// RptAPVendorTranReport3 load
        /// </summary>
        /// <returns>IEnumerable of RptAPVendorTranReport3 to return</returns>
        public IEnumerable<RptVendorTransactionsReport3Entity> RptAPVendorTranReport3(string SQVendorNumber, int SQintTransType, DateTime SQStart)
        {
            try
            {
                this._dBContext.ProcedureName = "RptAPVendorTranReport3";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQVendorNumber", SQVendorNumber);
                _dBContext.AddParameters("SQintTransType", SQintTransType);
                // Report 3 sends a start date but no end date.
                _dBContext.AddParameters("SQStart", SQStart);

                return this._dBContext.ExecWithStoreProcedure<RptVendorTransactionsReport3Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// SPRptVendorTransactions load
        /// </summary>
        /// <returns>IEnumerable of SPRptVendorTransactions to return</returns>
        public IEnumerable<RptVendorTransactionsReport3Entity> SPRptVendorTransactions(string SQVendors, DateTime SQDateFrom, DateTime SQDateTo, int SQTransType, bool SQForeignAmounts, bool SQMultiCurrencyEnabled, bool SQAllVendors)
        {
            try
            {
                this._dBContext.ProcedureName = "SPRptVendorTransactions";
                _dBContext.CreateParameters();
                // SQVendors is one string holding the vendors chosen by the caller. SQAllVendors
                // is sent alongside it, and the procedure decides how the two combine.
                _dBContext.AddParameters("SQVendors", SQVendors);
                _dBContext.AddParameters("SQDateFrom", SQDateFrom);
                _dBContext.AddParameters("SQDateTo", SQDateTo);
                _dBContext.AddParameters("SQTransType", SQTransType);
                // The two currency flags are independent booleans passed as given.
                _dBContext.AddParameters("SQForeignAmounts", SQForeignAmounts);
                _dBContext.AddParameters("SQMultiCurrencyEnabled", SQMultiCurrencyEnabled);
                _dBContext.AddParameters("SQAllVendors", SQAllVendors);

                // Rows map onto RptVendorTransactionsReport3Entity, the same type as report 3, so
                // both procedures must return columns that fit it.
                return this._dBContext.ExecWithStoreProcedure<RptVendorTransactionsReport3Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
