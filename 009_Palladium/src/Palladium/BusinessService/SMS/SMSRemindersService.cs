/*
 * Provides reminder data and the company's financial-year range through the shared _dBContext from
 * BaseService. GetYearStartAndEnd reads the first company row and falls back to fixed bounds when
 * fields are unset. Reminder lists and counts come from stored procedures, and only the paged list
 * is materialised inside its transaction scope. Adding and deleting use the tblReminder
 * repository, while editing calls a procedure using the same name, CreateParameters, add, execute
 * sequence as the SMS message service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;

using Palladium.Common;

using Palladium.Common.Helpers;
using Palladium.Common.Shared;

namespace Palladium.BusinessService.SMS
{
    public class SMSRemindersService : BaseService
    {

        public SMSRemindersService() : base(false) { }

        public (DateTime YearStart, DateTime YearEnd) GetYearStartAndEnd()
        {
            // Only the first company row is read, and its three dates are projected into an
            // anonymous object.
            var yrFirstAndLastDayAndEarliestTran = _dBContext.Repository<tblCompany>().Table()
                .Select(c => new
                {
                    c.dteYearStarts,
                    c.dteYearEnds,
                    c.dteEarliestTran
                })
                .FirstOrDefault();

            // With no company row, the range is DateTime.MinValue to the same fixed end date used
            // below.
            if (yrFirstAndLastDayAndEarliestTran == null)
            {
                return (DateTime.MinValue, new DateTime(2079, 12, 31));
            }


            // The year start is used only when both it and the earliest transaction are set. If
            // the start is set but the earliest transaction is default, the result is MinValue. If
            // only the earliest transaction is set, that date is used.
            var YearStart = yrFirstAndLastDayAndEarliestTran.dteYearStarts != default && yrFirstAndLastDayAndEarliestTran.dteEarliestTran != default 
                ? yrFirstAndLastDayAndEarliestTran.dteYearStarts
                : yrFirstAndLastDayAndEarliestTran.dteEarliestTran != default 
                    ? yrFirstAndLastDayAndEarliestTran.dteEarliestTran 
                    : DateTime.MinValue;

            // An unset year end falls back to the fixed upper date.
            var YearEnd = yrFirstAndLastDayAndEarliestTran.dteYearEnds != default 
                ? yrFirstAndLastDayAndEarliestTran.dteYearEnds 
                : new DateTime(2079, 12, 31);

            return (YearStart, YearEnd);
        }

        public IEnumerable<SMSRemindersEntity> GetAllReminders()
        {
            try
            {
                using (var scope = new TransactionScope())
                {

                    _dBContext.ProcedureName = "GetAllReminders";
                    _dBContext.CreateParameters();
                    // The result is returned without ToList, so if the procedure result is
                    // deferred it is enumerated after the scope has completed and been disposed.
                    var ret = _dBContext.ExecWithStoreProcedure<SMSRemindersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();

                    return ret;
                }
            }
            catch (Exception ex) { throw ex; }

        }
        public IEnumerable<SMSRemindersEntity> GetAllRemindersData(int pageNumber, int pageSize)
        {
            try
            {
                using (var scope = new TransactionScope())
                {

                    _dBContext.ProcedureName = "GetAllRemindersData";
                    _dBContext.CreateParameters();
                    // pageNumber and pageSize are non-nullable ints, so the boxed value is never
                    // null and the real numbers are always sent.
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? System.DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? System.DBNull.Value);
                    // ToList runs the procedure before Complete, so the rows are read inside the
                    // transaction.
                    var ret = _dBContext.ExecWithStoreProcedure<SMSRemindersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    scope.Complete();

                    return ret;
                }
            }
            catch (Exception ex) { throw ex; }

        }
        public int GetAllRemindersDataCount()
        {
            try
            {

                _dBContext.ProcedureName = "GetAllRemindersDataCount";
                _dBContext.CreateParameters();
                var ret = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                // FirstOrDefault yields 0 when the procedure returns no rows.
                return ret.FirstOrDefault();
            }
            catch (Exception ex) { throw ex; }

        }
        public string AddReminders(SMSRemindersEntity smsRemindersEntity)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    // Unlike the SMS message insert, the ID is copied from the entity, so the
                    // caller supplies it.
                    var reminders = new tblReminder
                    {
                        strCustName = smsRemindersEntity.CustName,
                        intFreq = smsRemindersEntity.Freq,
                        dteNextSend = smsRemindersEntity.NextSend,
                        strMessage = smsRemindersEntity.Message,
                        lngID = smsRemindersEntity.ID
                    };

                    _dBContext.Repository<tblReminder>().Insert(reminders);

                    _dBContext.Save();
                    scope.Complete();

                    return "Done";
                }
            }
            catch (Exception ex) { throw ex; }
        }
        public string EditReminders(SMSRemindersEntity smsRemindersEntity)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    // Parameter names are passed exactly as the procedure expects them, including
                    // the "dstrMessage" spelling.
                    _dBContext.ProcedureName = "UpdateReminders";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strCustName", smsRemindersEntity.CustName);
                    _dBContext.AddParameters("intFreq", smsRemindersEntity.Freq);
                    _dBContext.AddParameters("dteNextSend", smsRemindersEntity.NextSend);
                    _dBContext.AddParameters("dstrMessage", smsRemindersEntity.Message);
                    _dBContext.AddParameters("lngID", smsRemindersEntity.ID);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();

                    return "Done";
                }
            }
            catch (Exception ex) { throw ex; }
        }

        public bool DeleteReminders(long id)
        {
            try
            {
                bool ret = false;
                // An existing row is required, and an unknown id returns false without calling
                // Delete or Save.
                var smsReminders = _dBContext.Repository<tblReminder>().GetByID(id);

                if (smsReminders != null)
                {
                    _dBContext.Repository<tblReminder>().Delete(id);
                    ret = true;
                    _dBContext.Save();
                }
                else
                {
                    return ret;
                }


                return ret;
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
