/*
 * Builds the SMS debt-collection screen and records the SMS messages chosen on it. Outstanding
 * amounts are loaded through a stored procedure as at the company session date, then aged per
 * customer into a current bucket and four overdue buckets. Messages are then written back one at a
 * time. The constructor has to load company settings first, because their session date drives both
 * the query parameter and the ageing. GetDebtCollectionPeriods reads three recovery periods from
 * the options table, while the ageing uses its own 30, 60 and 90 day limits.
 */
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Common.Shared;
using Palladium.Common.Helpers;
using System.Transactions;

namespace Palladium.BusinessService.SMS
{
    public class SMSDebtCollectionsService : BaseService
    {
        /// <summary>
        /// Company settings loaded once in the constructor; dteSessionDate is the as-at date for
        /// every ageing calculation.
        /// </summary>
        private MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;

        public SMSDebtCollectionsService() : base(false)
        {
            this._commonService = new CommonService("", false);
            // The field is still null when it is passed here; whatever the call returns replaces
            // it.
            this._mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);

        }

        /// <summary>
        /// Projects each options row into a CoOptEntity carrying its three recovery periods.
        /// </summary>
        public IEnumerable<CoOptEntity> GetDebtCollectionPeriods()
        {
            try
            {
                return _dBContext.Repository<Model.tblCoOpt>().Table().Select(debtCol => new CoOptEntity
                {
                    RecPeriod1 = debtCol.intRecPeriod1,
                    RecPeriod2 = debtCol.intRecPeriod2,
                    RecPeriod3 = debtCol.intRecPeriod3
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<SMSDebtCollectionDisplayEntity> GetAllDebtCollections()
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    List<SMSDebtCollectionDisplayEntity> lstModifiedSMSDebtCollectons = new List<SMSDebtCollectionDisplayEntity>();
                    // Upper day limits for the overdue buckets: 1–30 days goes to Period2, 31–60
                    // to Period3, 61–90 to Period4 and anything later to Period5; Period1 is not
                    // filled by this method.
                    int BureauPeriod1 = 30;
                    int BureauPeriod2 = 60;
                    int BureauPeriod3 = 90;

                    _dBContext.ProcedureName = "GetAllDebtCollections";
                    _dBContext.ClearParameters();
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("dtpAsAt", _mSysVariablesEntity.dteSessionDate);
                    List<SMSDebtCollectionsEntity> lstSMSDebtCollections = _dBContext.ExecWithStoreProcedure<SMSDebtCollectionsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();

                    //Modify datasource
                    IEnumerable<SMSDebtCollectionsEntity> lstDebtCollections = lstSMSDebtCollections.ToList();
                    // Rows are keyed on CustomerName alone, so all rows with the same name end up
                    // in one display row.
                    var listByCust = lstDebtCollections.GroupBy(x => x.CustomerName).Select(y => new { custName = y.Key });


                    foreach (var item in listByCust)
                    {
                        // Amounts that share a due date are summed first, so each date is aged
                        // once; an invoice and a credit on the same date net out before bucketing.
                        var lstGroupedByDueDate = lstDebtCollections.Where(a => a.CustomerName == item.custName).GroupBy(x => new { x.DueDate }).Select(b => new { DueDate = b.Key.DueDate, Amount = b.Sum(p => p.Amount) });
                        // Name, description and cell phone are taken from the first row found for
                        // this customer.
                        SMSDebtCollectionsEntity customer = lstDebtCollections.Where(a => a.CustomerName == item.custName).First();

                        SMSDebtCollectionDisplayEntity custTotal = new SMSDebtCollectionDisplayEntity();

                        custTotal.Customer = customer.CustomerName + " " + customer.CustomerDescription;
                        custTotal.CellPhone = customer.CellPhone;
                        custTotal.CustomerNum = customer.CustomerName;

                        foreach (var recs in lstGroupedByDueDate)
                        {
                            custTotal.TotalDue = custTotal.TotalDue + recs.Amount;

                            // A due date on or after the session date counts as current, not
                            // overdue.
                            if (recs.DueDate >= _mSysVariablesEntity.dteSessionDate)
                            {
                                custTotal.Current = custTotal.Current + recs.Amount;
                            }
                            else
                            {
                                // Convert.ToInt32 rounds halves to even, so 30.5 days becomes 30
                                // and lands in Period2, while 31.5 becomes 32 and lands in
                                // Period3. Likewise 45 days fails the 30 test, passes the 60 test
                                // and goes to Period3.
                                int daysOutS = Convert.ToInt32((_mSysVariablesEntity.dteSessionDate - recs.DueDate).TotalDays);

                                if (daysOutS <= BureauPeriod1)
                                {
                                    custTotal.Period2 = custTotal.Period2 + recs.Amount;
                                }
                                else if (daysOutS <= BureauPeriod2)
                                {
                                    custTotal.Period3 = custTotal.Period3 + recs.Amount;
                                }
                                else if (daysOutS <= BureauPeriod3)
                                {
                                    custTotal.Period4 = custTotal.Period4 + recs.Amount;
                                }
                                else
                                {
                                    custTotal.Period5 = custTotal.Period5 + recs.Amount;
                                }
                            }
                        }

                        custTotal.IsRowSelected = false; // set initial value
                        // A customer whose amounts net to zero, such as 100 owed against a 100
                        // credit, is left out of the list.
                        if (custTotal.TotalDue != 0)
                        {
                            lstModifiedSMSDebtCollectons.Add(custTotal);
                        }
                    }

                    scope.Complete();
                    return lstModifiedSMSDebtCollectons;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Each message is saved in its own TransactionScope, so earlier messages stay saved if a
        /// later one throws; the exception then reaches the caller and "Done" is not returned.
        /// </summary>
        public string AddDebtMessages(List<SMSMessagesEntity> smsMessagesEntity)
        {
            try
            {
                foreach (var msg in smsMessagesEntity)
                {
                    using (TransactionScope scope = new TransactionScope())
                    {
                        _dBContext.ProcedureName = "AddDebtMessages";
                        _dBContext.CreateParameters();

                        _dBContext.AddParameters("strCellNumber", msg.CellNumber);
                        _dBContext.AddParameters("strMessage", msg.Message);
                        _dBContext.AddParameters("strSentBy", msg.SentBy);
                        _dBContext.AddParameters("dteEntered", msg.EnteredDate);
                        // A null sent date is passed as DBNull.Value, so the procedure receives
                        // SQL NULL rather than a parameter with no value.
                        _dBContext.AddParameters("dteSent", msg.SentDate == null ? DBNull.Value : (object)msg.SentDate);
                        // The server ID is stored encrypted with the ownership key from
                        // SystemVariables.
                        _dBContext.AddParameters("strServerID", EncryptionHelper.EncryptString(msg.ServerID, SystemVariables.PL_EncryptKeyOwnership));
                        _dBContext.AddParameters("bitProcessed", msg.IsProcessed);
                        _dBContext.AddParameters("bitReply", msg.IsReply);

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                        scope.Complete();
                    }
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
