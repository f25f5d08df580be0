/*
 * Credit note approvals and their notifications, plus a set of sales lookups. Almost every method
 * uses the same steps on the shared `_dBContext`: set `ProcedureName`, call `CreateParameters`,
 * add named parameters, then execute with `GetExecuteSqlCommand()` and `Parameters.ToArray()`.
 * Because the procedure name and parameter list sit on that shared context, each method's steps
 * have to run together in this order. The notification methods combine several private lookups:
 * notification order, preferred mode, message template and recipient address. They then send
 * either an SMS or an email for the next approver, or an email for the credit note's creator.
 * `GetCOG` alone wraps its call in a `TransactionScope`, and `GetDisplayCompanyLogo` alone queries
 * a repository table through LINQ instead of a procedure.
 */
using System;
using System.Data.Entity;
using Entities = Palladium.Entities;
using EntityModel = Palladium.Model;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Palladium.Common;
using Palladium.BusinessService.HelperService;
using Palladium.Entities.AccountsReceivable;
using AccountsPayable = Palladium.Entities.AccountsPayable;
using PQApprovalsUserTracking = Palladium.Entities.AccountsPayable.PQApprovalsUserTracking;

namespace Palladium.BusinessService.AccountsReceivable
{
    using Inventory = Palladium.Entities.InvEntity;
    public partial class SalesService : BaseService
    {


        #region Update Approver Status
        /// <summary>
        /// Records one approver's decision on a credit note document by passing the document
        /// number, group, user name and status to `UpdateApproverStatusCN`. The method returns the
        /// literal "Done" once the call finishes, and any database error propagates to the caller
        /// instead.
        /// </summary>
        public string UpdateApproverStatusCN(CNApprovalsUserTracking cnApprovalsUserTracking)
        {
            try
            {
                this._dBContext.ProcedureName = "UpdateApproverStatusCN";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("SqlDocNumber", cnApprovalsUserTracking.OrdDocID);
                this._dBContext.AddParameters("SqlGroupId", cnApprovalsUserTracking.GroupId);
                this._dBContext.AddParameters("SqlUserName", cnApprovalsUserTracking.UserName);
                this._dBContext.AddParameters("SqlStatus", cnApprovalsUserTracking.ApprovalStatus);
                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {   
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Reads the group's notification order; the caller compares it against
        /// PQApproverNotificationOrder.Notify_Approvers_Consecutively.
        /// </summary>
        private int GetPurchaseRequisitionNotificationType(string groupId)
        {
            // Binds the group id as a string under `intGroupID`. The caller converts its numeric
            // `GroupId` with `Convert.ToString` before passing it in.
            this._dBContext.ProcedureName = "GetPurchaseRequisitionNotificationType";
            this._dBContext.CreateParameters();
            this._dBContext.AddParameters("intGroupID", groupId);

            // `FirstOrDefault` returns 0 when the procedure yields no row, and the caller's
            // equality check against the consecutive-notification value then decides the branch.
            var result = this._dBContext.ExecWithStoreProcedure<int>(this._dBContext.GetExecuteSqlCommand(),
                this._dBContext.Parameters.ToArray()).FirstOrDefault();

            this._dBContext.Save();
            return result;
        }

        private string GetPreferredNotificationModeCN(string groupId, string strDocId)
        {
            // Returns the group's preferred channel for this credit note, which the caller matches
            // case-insensitively against "SMS" and "EMAIL". When no row comes back the result is
            // null, and the caller then skips sending.
            this._dBContext.ProcedureName = "GetPreferredNotificationModeCN";
            this._dBContext.CreateParameters();
            this._dBContext.AddParameters("intGroupID", groupId);
            this._dBContext.AddParameters("strOrdDocID", strDocId);

            var result = this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(),
                this._dBContext.Parameters.ToArray()).FirstOrDefault();

            this._dBContext.Save();
            return result;
        }


        private string GetNotificationMessages(int intApproverType, bool isEmail)
        {
            // Fetches a message template by approver type and channel. The template holds `*NN*`,
            // `*DD*`, `*UU*` and `*TT*` placeholders, which the caller replaces.
            this._dBContext.ProcedureName = "Getnotificationmessages";
            this._dBContext.CreateParameters();
            this._dBContext.AddParameters("intApproverType", intApproverType);
            this._dBContext.AddParameters("IsEmail", isEmail);

            // Yields null when no template exists. The caller's `Replace` on that null would
            // throw, and its catch turns that into a null return.
            var result = this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(),
                this._dBContext.Parameters.ToArray()).FirstOrDefault();

            this._dBContext.Save();
            return result;
        }

        private string GetApproverCellOrEmail(string intApproverGroupId, int nextPriorityLevel, bool isEmail)
        {
            // Looks up the contact for the approver at the given priority level in the group: a
            // cell number when `isEmail` is false, an email address when it is true.
            this._dBContext.ProcedureName = "GetApproverCellOrEmail";
            this._dBContext.CreateParameters();
            this._dBContext.AddParameters("intApproverGroupId", intApproverGroupId);
            this._dBContext.AddParameters("nextPriorityLevel", nextPriorityLevel);
            this._dBContext.AddParameters("IsEmail", isEmail);

            var result = this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(),
                this._dBContext.Parameters.ToArray()).FirstOrDefault();

            this._dBContext.Save();
            return result;
        }

        private void SendSMSNotificationForPOApproval(string strCellNumber, string strMessage)
        {
            // Passes the cell number and message text to `SendSMSNotificationForPOApproval`. This
            // is the only step that hands the message over; the `SMSGateway` call made afterwards
            // by the caller receives no arguments.
            this._dBContext.ProcedureName = "SendSMSNotificationForPOApproval";
            this._dBContext.CreateParameters();
            this._dBContext.AddParameters("strCellNumber", strCellNumber);
            this._dBContext.AddParameters("strMessage", strMessage);

            // The row returned is discarded; only the procedure's own effects matter here.
            this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(),
                this._dBContext.Parameters.ToArray()).FirstOrDefault();

            this._dBContext.Save();
        }


        /// <summary>
        /// Notifies the next approver in line, but only for groups set to notify approvers
        /// consecutively. It returns "Done" when nothing needs sending (another notification order,
        /// an empty mode, or a mode other than SMS or EMAIL) and when a message goes out. It
        /// returns null when the SMS gateway reports failure or any step throws.
        /// </summary>
        public string SendConsecutiveNotificationToApproverCN(CNNotificationData cnNotificationData)
        {
            
                try
                {
                    // A group whose notification order differs, or that has no row (read as 0),
                    // falls through to the final "Done" without sending anything.
                    if (GetPurchaseRequisitionNotificationType(Convert.ToString(cnNotificationData.GroupId)) ==
                        Convert.ToInt32(Common.Enums.PQApproverNotificationOrder.Notify_Approvers_Consecutively))
                    {
                        var preferredNotification =
                            GetPreferredNotificationModeCN(Convert.ToString(cnNotificationData.GroupId),
                                cnNotificationData.strOrdDocID);
                        // An empty or null preferred mode also skips sending and returns "Done".
                        if (!string.IsNullOrEmpty(preferredNotification))
                        {
                            // The credit note creator's user name fills the `*UU*` placeholder in
                            // both channels' messages.
                            var creditRequestUserName = GetCreditRequestCreateUserName(cnNotificationData.strOrdDocID);
                            // sending sms to next Approver in group
                            if (preferredNotification.ToUpper() == "SMS")
                            {
                                // Approver type 2 with `isEmail` false selects the SMS wording of
                                // the template.
                                var availableMessage = GetNotificationMessages(2, false);
                                availableMessage = availableMessage.Replace("*NN*", cnNotificationData.strOrdDocID);
                                // `*DD*` receives the current date at send time, not the
                                // document's date, formatted by the server culture's short date
                                // pattern.
                                availableMessage = availableMessage.Replace("*DD*", DateTime.Now.ToShortDateString());
                                availableMessage = availableMessage.Replace("*UU*", creditRequestUserName);
                                availableMessage = availableMessage.Replace("*TT*", Convert.ToString(cnNotificationData.Total));
                                // The recipient is the approver one level above the current user.
                                // For example, a `CurrentUserPriority` of 2 gives
                                // `nextPriorityLevel` 3, and the cell number is looked up for
                                // level 3 in the group.
                                var nextPriorityLevel = Convert.ToInt32(cnNotificationData.CurrentUserPriority) + 1;
                                var cellNumber = GetApproverCellOrEmail(Convert.ToString(cnNotificationData.GroupId), nextPriorityLevel, false);
                                SendSMSNotificationForPOApproval(cellNumber, availableMessage);
                                var objSMSGateway = new SMSGateway();
                                // The result depends on `SendAndReceive`: true gives "Done", false
                                // gives null, so callers can tell a gateway failure from success.
                                if (objSMSGateway.SendAndReceive())
                                    return "Done";
                                return null;
                            }
                            if (preferredNotification.ToUpper() == "EMAIL")
                            {
                                // Same placeholder filling as the SMS branch, but with the email
                                // template (`isEmail` true).
                                var availableMessage = GetNotificationMessages(2, true);
                                availableMessage = availableMessage.Replace("*NN*", cnNotificationData.strOrdDocID);
                                availableMessage = availableMessage.Replace("*DD*", DateTime.Now.ToShortDateString());
                                availableMessage = availableMessage.Replace("*UU*", creditRequestUserName);
                                availableMessage = availableMessage.Replace("*TT*", Convert.ToString(cnNotificationData.Total));
                                var nextPriorityLevel = Convert.ToInt32(cnNotificationData.CurrentUserPriority) + 1;
                                // The address comes from the same lookup with `isEmail` true,
                                // again for priority level current + 1.
                                var emailID = GetApproverCellOrEmail(Convert.ToString(cnNotificationData.GroupId), nextPriorityLevel, true);
                                var objAppSetting = new Email();
                                // `GetCompanyOptions` runs before `SendMail` on the same `Email`
                                // instance, so the send uses the options it loads.
                                objAppSetting.GetCompanyOptions();
                                objAppSetting.SendMail(emailID, "Credit Note Approval", availableMessage, "", null, null);
                                return "Done";
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception, including a null template or address, is swallowed and
                    // reported as null instead of being rethrown.
                    return null;
                }
                // Reached when no branch sent anything, so "Done" here means nothing needed
                // sending, not that a message was delivered.
                return "Done";
        }
        /// <summary>
        /// Emails the credit note's creator a fixed approval message whose placeholders are filled
        /// from the notification data. It returns "Done" after `SendMail` returns, and null if any
        /// step throws.
        /// </summary>
        public string SendNotificationToCreatorCN(CNNotificationData pQNotificationData)
        {
            
            try
            {
                GetPurchaseRequisitionNotificationType(Convert.ToString(pQNotificationData.GroupId));

                var creditRequestUserName = GetCreditRequestCreateUserName(pQNotificationData.strOrdDocID);
                // The template is built in rather than read from `Getnotificationmessages`, so
                // changing this text only needs a code change here.
                var availableMessage = "Credit Note Document Number : *NN* has been created on *DD* for the amount of *TT* by *UU* has been approved.";
                availableMessage = availableMessage.Replace("*NN*", pQNotificationData.strOrdDocID);
                availableMessage = availableMessage.Replace("*DD*", DateTime.Now.ToShortDateString());
                availableMessage = availableMessage.Replace("*UU*", creditRequestUserName);
                availableMessage = availableMessage.Replace("*TT*", Convert.ToString(pQNotificationData.Total));
                var currentPriority = Convert.ToInt32(pQNotificationData.CurrentUserPriority);

                // Resolves the creator's user name to an email address through
                // `_cRMActivityService`. The message therefore goes to the document's creator,
                // whoever asked for the approval.
                var cellNumber = _cRMActivityService.GetUserEmailID(creditRequestUserName);
                Email objAppSetting = new Email();
                objAppSetting.GetCompanyOptions();
                objAppSetting.SendMail(cellNumber, "Credit Note Approval", availableMessage, "", null, null);

                return "Done";
            }
            catch (Exception)
            {
                return null;
            }
          
        }



        public decimal GetAdvancePaymentValue(string documentNo)
        {
            try
            {
                // The document number is bound under the parameter name `LaybyOrder`. The method
                // returns 0 when the procedure yields no row.
                this._dBContext.ProcedureName = "GetAdvancePaymentValue";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("LaybyOrder", documentNo);

                return this._dBContext.ExecWithStoreProcedure<decimal>(this._dBContext.GetExecuteSqlCommand(),
                    this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool CheckReceiptByDocumentNo(string documentNo)
        {
            try
            {
                // Returns false when the procedure yields no row, so a missing result reads the
                // same as "no receipt".
                this._dBContext.ProcedureName = "CheckDocumentReceiptIsAvailable";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocumentNo", documentNo);

                return this._dBContext.ExecWithStoreProcedure<bool>(this._dBContext.GetExecuteSqlCommand(),
                    this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Inventory GetInvTypeForBOM(string partNumber, string location)
        {
            try
            {
                // Returns null when no inventory row matches the part and location.
                this._dBContext.ProcedureName = "GetInvTypeForBOM";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("PartNumber", partNumber);
                this._dBContext.AddParameters("Location", location);

                return this._dBContext.ExecWithStoreProcedure<Inventory>(this._dBContext.GetExecuteSqlCommand(),
                    this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Entities.AccountsReceivable.DAAmountEntity GetDAAmount(string ordDADocID, int lineNo)
        {
            try
            {
                // Clears the context's parameters before `CreateParameters`, a step the other
                // methods here do not take.
                this._dBContext.ClearParameters();
                this._dBContext.ProcedureName = "GetDAAmount";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("OrdDADocID", ordDADocID);
                this._dBContext.AddParameters("LineNo", lineNo);

                // Returns the amount entity for one line of the document, or null when that line
                // has no row.
                return this._dBContext.ExecWithStoreProcedure<Entities.AccountsReceivable.DAAmountEntity>(this._dBContext.GetExecuteSqlCommand(),
                    this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<Entities.GetInvInvExtDataEntity> GetDataFromInvInvExt(string partNumber,string locName)
        {
            try
            {
                // The sequence is returned as `ExecWithStoreProcedure` gives it, without `ToList`,
                // unlike the priority lookups below which build a list.
                this._dBContext.ProcedureName = "GetDataFromInvInvExt";
                this._dBContext.CreateParameters();
                #region SqlParameter
                this._dBContext.AddParameters("partNumber", partNumber);
                this._dBContext.AddParameters("locName", locName);
                #endregion

                return this._dBContext.ExecWithStoreProcedure<Entities.GetInvInvExtDataEntity>(this._dBContext.GetExecuteSqlCommand(),
                    this._dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public decimal GetCOG(string partNumber, string locName)
        {
            try
            {
                // The procedure call and `Save` run inside a `TransactionScope`. `Complete` is
                // reached only if both succeed, so an exception leaves the scope uncompleted, and
                // disposing it rolls back the ambient transaction.
                using (TransactionScope transaction = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "GetCOG";
                    this._dBContext.CreateParameters();
                    #region SqlParameter
                    this._dBContext.AddParameters("partNumber", partNumber);
                    this._dBContext.AddParameters("locName", locName);
                    #endregion

                    // Yields 0 when the procedure returns no row.
                    decimal cog = this._dBContext.ExecWithStoreProcedure<decimal>(this._dBContext.GetExecuteSqlCommand(),
                        this._dBContext.Parameters.ToArray()).FirstOrDefault();

                    this._dBContext.Save();
                    transaction.Complete();

                    // Returning inside the `using` block disposes the scope after `Complete`,
                    // which commits the transaction.
                    return cog;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool GetIsCashPrice(string customerName, DateTime docDate, string partNumber)
        {
            try
            {
                // The customer, document date and part number are passed to `GetIsCashPrice`. The
                // method returns false when no row comes back.
                this._dBContext.ProcedureName = "GetIsCashPrice";
                this._dBContext.CreateParameters();

                #region SqlParameter
                this._dBContext.AddParameters("CustomerName", customerName);
                this._dBContext.AddParameters("DocDate", docDate);
                this._dBContext.AddParameters("PartNumber", partNumber);
                #endregion SqlParameter
                bool isCashPrice = this._dBContext.ExecWithStoreProcedure<bool>(this._dBContext.GetExecuteSqlCommand(),
                    this._dBContext.Parameters.ToArray()).FirstOrDefault();

                this._dBContext.Save();
                return isCashPrice;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public decimal GetOnHandQty(string partNumber, string location)
        {
            try
            {
                // Returns 0 when the procedure gives no row, so "no stock record" and "zero on
                // hand" look the same to callers.
                this._dBContext.ProcedureName = "GetOnHandQty";
                this._dBContext.CreateParameters();

                #region SqlParameter
                this._dBContext.AddParameters("PartNumber", partNumber);
                this._dBContext.AddParameters("Location", location);
                #endregion SqlParameter
                decimal onHand = this._dBContext.ExecWithStoreProcedure<decimal>(this._dBContext.GetExecuteSqlCommand(),
                    this._dBContext.Parameters.ToArray()).FirstOrDefault();

                this._dBContext.Save();
                return onHand;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<Entities.InvEntity> GetListOfItems(string location, string binCode, string salesEntPartNumber)
        {
            try
            {
                // `salesEntPartNumber` is bound under the parameter name `Number`, alongside
                // location and bin code.
                this._dBContext.ProcedureName = "GetListOfItems";
                this._dBContext.CreateParameters();

                #region SqlParameter
                this._dBContext.AddParameters("Location", location);
                this._dBContext.AddParameters("BinCode", binCode);
                this._dBContext.AddParameters("Number", salesEntPartNumber);
                #endregion SqlParameter
                return this._dBContext.ExecWithStoreProcedure<Entities.InvEntity>(this._dBContext.GetExecuteSqlCommand(),
                    this._dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Stores the EFD request and response for an invoice, but only when `EFDInvoiceEntity` is
        /// present and `IsZambiaTransaction` is true. In every other case nothing is written.
        /// </summary>
        public void InsertEFDInvoiceDetails(Entities.SalesHelperEntity salesHelper)
        {
            try
            {
                if (salesHelper.EFDInvoiceEntity != null && salesHelper.EFDInvoiceEntity.IsZambiaTransaction)
                {
                    this._dBContext.ProcedureName = "AddEFDInvoiceDetails";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("InvoiceDoc", salesHelper.DocumentNumber);
                    this._dBContext.AddParameters("TransactionType", salesHelper.EFDInvoiceEntity.TransactionType);
                    // Null optional values are replaced with `DBNull.Value`. ADO.NET does not send
                    // a parameter whose value is null, which would leave the procedure without it;
                    // `DBNull.Value` sends an explicit SQL NULL.
                    this._dBContext.AddParameters("RequestData", (object)salesHelper.EFDInvoiceEntity.RequestData ?? DBNull.Value);
                    this._dBContext.AddParameters("ResponseData", (object)salesHelper.EFDInvoiceEntity.ResponseData ?? DBNull.Value);
                    // `orgInvcNo` goes to the `RcptNo` parameter and `orgSdcId` to `StrsdcId`.
                    this._dBContext.AddParameters("RcptNo", (object)salesHelper.EFDInvoiceEntity.orgInvcNo ?? DBNull.Value);
                    this._dBContext.AddParameters("StrsdcId", (object)salesHelper.EFDInvoiceEntity.orgSdcId ?? DBNull.Value);
                    this._dBContext.ExecuteWithStoreProc(this._dBContext.GetExecuteSqlCommand(),
                        this._dBContext.Parameters.ToArray());
                    this._dBContext.Save();
                }
            }
            catch (Exception)
            {
                // `throw;` rethrows while keeping the original stack trace.
                throw;
            }
        }

        public bool GetDisplayCompanyLogo(string keyValue)
        {
            try
            {
                // Returns the display flag of the first row whose `strKey` equals `keyValue`, or
                // false when no row matches. With duplicate keys, which row is used depends on the
                // order the query returns them in, since there is no `OrderBy`.
                return
                    (from s in _dBContext.Repository<EntityModel.tblCompanyDisplayLogo>().Table()
                     where s.strKey == keyValue
                     select (s.blnDisplayLogo)
                    ).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<Palladium.Entities.AccountsPayable.PQApprovalsDocLimit> GetCurrentUserPriorityForSales(string docId)
        {
            // Starts as an empty list and is replaced by the procedure's rows. A call that returns
            // no rows therefore gives an empty list, never null, and errors are rethrown.
            List<Palladium.Entities.AccountsPayable.PQApprovalsDocLimit> lstApprovalsDocLimit =
               new List<Palladium.Entities.AccountsPayable.PQApprovalsDocLimit>();
            {
                try
                {
                    this._dBContext.ProcedureName = "GetCurrentUserPriorityForSales";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("DocNumber", docId);

                    // `ToList` materializes the rows before `Save` runs and before the method
                    // returns.
                    lstApprovalsDocLimit =
                    this._dBContext.ExecWithStoreProcedure
                    <Palladium.Entities.AccountsPayable.PQApprovalsDocLimit>(this._dBContext.GetExecuteSqlCommand(),
                            this._dBContext.Parameters.ToArray()).ToList();

                    this._dBContext.Save();
                }
                catch (Exception)
                {

                    throw;
                }
            }
            return lstApprovalsDocLimit;

        }

        public List<Palladium.Entities.AccountsPayable.PQApprovalsDocLimit> GetLastUserPriorityForSales(string docId)
        {
            // Same pattern as `GetCurrentUserPriorityForSales`, but calls
            // `GetLastUserPriorityForSales`. It returns an empty list when the procedure yields no
            // rows.
            List<Palladium.Entities.AccountsPayable.PQApprovalsDocLimit> lstApprovalsDocLimit =
               new List<Palladium.Entities.AccountsPayable.PQApprovalsDocLimit>();
            {
                try
                {
                    this._dBContext.ProcedureName = "GetLastUserPriorityForSales";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("DocNumber", docId);

                    lstApprovalsDocLimit =
                    this._dBContext.ExecWithStoreProcedure
                    <Palladium.Entities.AccountsPayable.PQApprovalsDocLimit>(this._dBContext.GetExecuteSqlCommand(),
                            this._dBContext.Parameters.ToArray()).ToList();

                    this._dBContext.Save();
                }
                catch (Exception)
                {

                    throw;
                }
            }
            return lstApprovalsDocLimit;

        }

        public string GetKenyaItemUnit(string partNumber, bool IsSales)
        {
            try
            {
                // The `IsSales` flag is passed through to the procedure with the part number. The
                // method returns null when no unit row exists.
                this._dBContext.ProcedureName = "GetKenyaItemUnit";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("partNumber", partNumber);
                this._dBContext.AddParameters("IsSales", IsSales);

                return this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(),
                    this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
