/*
 * Loads general ledger transaction rows as typed RptGLTransactionsEntity objects through four
 * stored procedures, and reads a year's start date from the tblAcctHist repository. The procedure
 * methods set ProcedureName and add parameters on _dBContext. They then pass GetExecuteSqlCommand
 * and the parameter array to ExecWithStoreProcedure. Three of the load methods turn
 * DateTime.MinValue into DBNull for the optional end dates, so a caller with no end date can pass
 * default(DateTime). GetYearStartDate returns DateTime.MinValue when no year matches, and the
 * loads would send that value unchanged if it were used as a start date.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Palladium.Entities.GeneralLedger;
using Palladium.Model;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    public class RptGLTransactionsService : BaseService
    {
        public RptGLTransactionsService() : base(false)
        {
        }

        /// <summary>
        /// Year is sent as a string and SQuidYearID as the Guid. The sequence from
        /// ExecWithStoreProcedure is returned as it is, without the ObservableCollection copy the
        /// other loads make.
        /// </summary>
        public IEnumerable<RptGLTransactionsEntity> RptGLTransactions(string Year, bool ProfitCenters, string SQAcct, Guid SQuidYearID)
        {
            try
            {
                _dBContext.ProcedureName = "RptGLTransactions";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Year", Year);
                _dBContext.AddParameters("ProfitCenters", ProfitCenters);
                _dBContext.AddParameters("SQAcct", SQAcct);
                _dBContext.AddParameters("SQuidYearID", SQuidYearID);
                return _dBContext.ExecWithStoreProcedure<RptGLTransactionsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Forwards both journal dates and the SQStart/SQEnd range; only the second date of each
        /// pair can become NULL.
        /// </summary>
        public IEnumerable<RptGLTransactionsEntity> GLTransactionsLoad2(bool _blnProfitCenters,
                                                                        DateTime _dteJournalDate,
                                                                        DateTime _dteJournalDate2, String SQAcct,
                                                                        int SQModule, DateTime SQStart, DateTime SQEnd)
        {
            try
            {
                _dBContext.ProcedureName = "GLTransactionsLoad2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("_blnProfitCenters", _blnProfitCenters);
                _dBContext.AddParameters("_dteJournalDate", _dteJournalDate);
                // Example: a caller that leaves _dteJournalDate2 as default(DateTime), which
                // equals DateTime.MinValue, sends DBNull.Value. Any other date is cast to object
                // so both branches of the conditional share one type.
                _dBContext.AddParameters("_dteJournalDate2", _dteJournalDate2 == DateTime.MinValue ? DBNull.Value : (object)_dteJournalDate2);
                _dBContext.AddParameters("SQAcct", SQAcct);
                _dBContext.AddParameters("SQModule", SQModule);
                _dBContext.AddParameters("SQStart", SQStart);
                _dBContext.AddParameters("SQEnd", SQEnd == DateTime.MinValue ? DBNull.Value : (object)SQEnd);

                // Copying into an ObservableCollection reads every row before the method returns,
                // so errors raised while enumerating surface inside this try.
                var datatableB = new ObservableCollection<RptGLTransactionsEntity>(_dBContext.ExecWithStoreProcedure<RptGLTransactionsEntity>((_dBContext.GetExecuteSqlCommand()), _dBContext.Parameters.ToArray()));
                return datatableB;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same parameters and MinValue-to-DBNull handling as GLTransactionsLoad2, but
        /// runs the GLTransactionsLoad3 procedure.
        /// </summary>
        public IEnumerable<RptGLTransactionsEntity> GLTransactionsLoad3(bool _blnProfitCenters, DateTime _dteJournalDate, DateTime _dteJournalDate2, String SQAcct, int SQModule, DateTime SQStart, DateTime SQEnd)
        {
            try
            {
                _dBContext.ProcedureName = "GLTransactionsLoad3";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("_blnProfitCenters", _blnProfitCenters);
                _dBContext.AddParameters("_dteJournalDate", _dteJournalDate);
                _dBContext.AddParameters("_dteJournalDate2", _dteJournalDate2 == DateTime.MinValue ? DBNull.Value : (object)_dteJournalDate2);
                _dBContext.AddParameters("SQAcct", SQAcct);
                _dBContext.AddParameters("SQModule", SQModule);
                _dBContext.AddParameters("SQStart", SQStart);
                _dBContext.AddParameters("SQEnd", SQEnd == DateTime.MinValue ? DBNull.Value : (object)SQEnd);

                var datatableB =new ObservableCollection<RptGLTransactionsEntity>(_dBContext.ExecWithStoreProcedure<RptGLTransactionsEntity>((_dBContext.GetExecuteSqlCommand()), _dBContext.Parameters.ToArray()));
                return datatableB;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes the GLTransactionsLoad2 parameters plus a year id, which is sent as SQuidYearID.
        /// </summary>
        public IEnumerable<RptGLTransactionsEntity> GLTransactionsLoad4(bool _blnProfitCenters,
                                                                        DateTime _dteJournalDate,
                                                                        DateTime _dteJournalDate2, String SQAcct,
                                                                        int SQModule, DateTime SQStart, DateTime SQEnd,
                                                                        Guid SQuidYearID)
        {
            try
            {
                _dBContext.ProcedureName = "GLTransactionsLoad4";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("_blnProfitCenters", _blnProfitCenters);
                _dBContext.AddParameters("_dteJournalDate", _dteJournalDate);
                _dBContext.AddParameters("_dteJournalDate2", _dteJournalDate2 == DateTime.MinValue ? DBNull.Value : (object)_dteJournalDate2);
                _dBContext.AddParameters("SQAcct", SQAcct);
                _dBContext.AddParameters("SQModule", SQModule);
                _dBContext.AddParameters("SQStart", SQStart);
                _dBContext.AddParameters("SQEnd", SQEnd == DateTime.MinValue ? DBNull.Value : (object)SQEnd);
                _dBContext.AddParameters("SQuidYearID", SQuidYearID);

                var datatableB = new ObservableCollection<RptGLTransactionsEntity>(_dBContext.ExecWithStoreProcedure<RptGLTransactionsEntity>((_dBContext.GetExecuteSqlCommand()), _dBContext.Parameters.ToArray()));
                return datatableB;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the dteYearStart of the first tblAcctHist row whose uidYearID equals year.
        /// </summary>
        public DateTime GetYearStartDate(Guid year)
        {
            try
            {
                // FirstOrDefault on a DateTime gives DateTime.MinValue when no row matches, so an
                // unknown year yields 01/01/0001 rather than an exception. No ordering is applied,
                // so when several rows match, which one comes first is not set here.
                return _dBContext.Repository<tblAcctHist>().Table().Where(a => a.uidYearID == year).Select(x => x.dteYearStart).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
