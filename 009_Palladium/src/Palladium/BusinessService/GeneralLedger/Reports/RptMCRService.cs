/*
 * Reads server-side values through three stored procedures on the inherited _dBContext: the
 * current date, rows naming the database, and version rows for a given database name. Each method
 * sets ProcedureName, calls CreateParameters, adds any inputs, then executes and calls Save, so
 * these steps share the one context and must run in that order. The two entity-returning calls run
 * inside a TransactionScope and call Complete only after Save.
 */
using Palladium.Entities.GeneralLedger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    public class RptMCRService : BaseService
    {
        public RptMCRService() : base(false)
        {
        }

        /// <summary>
        /// Takes the first DateTime the procedure yields; if it yields none, FirstOrDefault returns
        /// default(DateTime), 1 January 0001, instead of throwing.
        /// </summary>
        public DateTime GetDate()
        {
            try
            {
                _dBContext.ProcedureName = "GetDate";
                _dBContext.CreateParameters();

                var sqlData = _dBContext.ExecWithStoreProcedure<DateTime>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                _dBContext.Save();

                return sqlData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public IEnumerable<RptMCREntity> GetDatabaseName()
        {
            try
            {
                using (var ts = new System.Transactions.TransactionScope())
                {
                    _dBContext.ProcedureName = "GetDatabaseName";
                    _dBContext.CreateParameters();

                    var sqlData = _dBContext.ExecWithStoreProcedure<RptMCREntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // Complete is reached only after Save returns; an exception skips it, and
                    // disposing the scope at the end of the using block then rolls the transaction
                    // back.
                    ts.Complete();

                    return sqlData;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<RptMCREntity> GetVersion(string DBName)
        {
            try
            {
                using (var ts = new System.Transactions.TransactionScope())
                {
                    _dBContext.ProcedureName = "GetVersion";
                    _dBContext.CreateParameters();
                    // DBName is the only input and is passed as received, with no check on it
                    // here.
                    _dBContext.AddParameters("DBName", DBName);

                    var sqlData = _dBContext.ExecWithStoreProcedure<RptMCREntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();

                    return sqlData;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
