/*
 * Reads and writes SMS message records, the SMS control row, and phone-number lookups through the
 * shared _dBContext inherited from BaseService. Some methods use repository calls on mapped
 * tables. Others call stored procedures through one fixed sequence: set ProcedureName, call
 * CreateParameters, add each parameter, then execute. Single-row add, edit and receive-id updates
 * run inside a TransactionScope that is completed only after Save. Read methods return projections
 * that are not materialised, so the queries run only when the caller enumerates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

using Palladium.Common;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService.SMS
{
    public class SMSMessagesService : BaseService
    {

        public SMSMessagesService() : base(false){}

        public IEnumerable<SMSMessagesEntity> GetAllSMSMessages()
        {
            try
            {
                // Select is deferred, so the query runs when the caller enumerates the result,
                // after this try block has exited. ServerID comes back exactly as stored, and
                // AddSMSMessages stores it encrypted.
                return _dBContext.Repository<tblSMSMessage>().Table()
                    .Select(smsMessages => new SMSMessagesEntity
                    {
                        CellNumber = smsMessages.strCellNumber,
                        Message = smsMessages.strMessage,
                        SentBy = smsMessages.strSentBy,
                        EnteredDate = smsMessages.dteEntered,
                        SentDate = smsMessages.dteSent,
                        ServerID = smsMessages.strServerID,
                        IsProcessed = smsMessages.bitProcessed,
                        IsReply = smsMessages.bitReply,
                        Id = smsMessages.lngId
                    });
            }
            catch (Exception ex) { throw ex; }
        }

        public string AddSMSMessages(SMSMessagesEntity smsMessagesEntity) 
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    // Id is not copied from the entity. ServerID is encrypted with the ownership
                    // key before it is stored, so readers get the encrypted text.
                    var smsMessage = new tblSMSMessage {
                        strCellNumber = smsMessagesEntity.CellNumber,
                        strMessage = smsMessagesEntity.Message,
                        strSentBy = smsMessagesEntity.SentBy,
                        dteEntered = smsMessagesEntity.EnteredDate,
                        dteSent = smsMessagesEntity.SentDate,
                        strServerID = EncryptionHelper.EncryptString(smsMessagesEntity.ServerID, SystemVariables.PL_EncryptKeyOwnership),
                        bitProcessed = smsMessagesEntity.IsProcessed,
                        bitReply = smsMessagesEntity.IsReply
                    };

                    _dBContext.Repository<tblSMSMessage>().Insert(smsMessage);
 
                    // Save must come before Complete. If the scope is disposed without Complete,
                    // for example because Save throws, the transaction rolls back and the insert
                    // is discarded.
                    _dBContext.Save();
                    scope.Complete();

                    return "Done";
                }
            }
            catch (Exception ex) { throw ex; }
        }

        public string EditSMSMessages(SMSMessagesEntity smsMessagesEntity)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    // The name and the parameters live on the shared context, so each call resets
                    // them with CreateParameters before adding its own.
                    _dBContext.ProcedureName = "SMSMessageUpdate";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ID", smsMessagesEntity.Id);
                    _dBContext.AddParameters("CellNumber", smsMessagesEntity.CellNumber);
                    _dBContext.AddParameters("Message", smsMessagesEntity.Message);
                    _dBContext.AddParameters("SentBy", smsMessagesEntity.SentBy);
                    // Only ID, CellNumber, Message and SentBy go to the procedure. Dates, flags
                    // and ServerID are left untouched by an edit.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();

                    return "Done";
                }
            }
            catch (Exception ex) { throw ex; }
        }
        public bool DeleteSMSMessages(long smsId){
            try{
                bool ret = false;
                // The row is looked up first, so an unknown id returns false instead of attempting
                // a delete.
                var smsMessages = _dBContext.Repository<tblSMSMessage>().GetByID(smsId);
                if(smsMessages !=null){
                    _dBContext.Repository<tblSMSMessage>().Delete(smsId);
                    _dBContext.Save();
                    ret=true;
                }
                return ret;
            }catch(Exception ex){ throw ex; }
        }
        public bool ClearSMSMessages()
        {
            try
            {
                // Removes every row whose bitProcessed is true and keeps unprocessed rows. Returns
                // true whenever no exception is thrown, even if nothing matched.
                _dBContext.Repository<tblSMSMessage>().Delete(new Func<tblSMSMessage, bool>(message => message.bitProcessed));
                _dBContext.Save();
                return true;
            }
            catch (Exception ex) { throw ex; }
        }
        public IEnumerable<SMSSearchNumberEntity> SearchSMSNumber(string cellNumber, string vendorName, string customerName )
        {
            try
            {
                // The three search values are passed through unchanged, including null or empty
                // strings. How blanks are treated is left to the procedure.
                _dBContext.ProcedureName = "SMSNumberSearch";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CellNumber", cellNumber);
                _dBContext.AddParameters("PLVend", vendorName);
                _dBContext.AddParameters("PLCust", customerName);
                return _dBContext.ExecWithStoreProcedure<SMSSearchNumberEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex) { throw ex; }
        }
        
        public IEnumerable<SMSNumberLookupEntity> GetSMSNumberLookupData(bool isUser, bool isVendor, bool isCustomer)
        {
            try
            {
                // Stays null when all three flags are false, so callers can receive null instead
                // of an empty sequence.
                IEnumerable<SMSNumberLookupEntity> smsNumberLookupEntity = null;

                // Only the first true flag in the order user, vendor, customer is used. For
                // example, isUser=false, isVendor=true, isCustomer=true returns vendors only.
                if (isUser) {
                    // Users are filtered only on having a cell number. Unlike vendors and
                    // customers, they have no inactive check and no ordering.
                    smsNumberLookupEntity = _dBContext.Repository<tblUser>().Table()
                        .Where(u => u.strCellNumber != null && u.strCellNumber != string.Empty)
                        .Select(user => new SMSNumberLookupEntity
                        {
                            Name = user.strName,
                            CellNumber = user.strCellNumber
                        });
                }
                else if (isVendor) {
                    // Keeps active vendors with a non-empty cell phone, sorted by vendor name.
                    smsNumberLookupEntity = _dBContext.Repository<tblVendor>().Table()
                        .Where(u => (u.strCellPhone != null && u.strCellPhone != string.Empty) && u.bitInactive == false )
                        .OrderBy(u => u.strVendName)
                        .Select(vendor => new SMSNumberLookupEntity
                        {
                            Name = vendor.strVendName,
                            CellNumber = vendor.strCellPhone
                        });
                }
                else if (isCustomer) {
                    // Same rules as vendors: active customers with a cell phone, sorted by
                    // customer name.
                    smsNumberLookupEntity = _dBContext.Repository<tblCustomer>().Table()
                        .Where(u => (u.strCellPhone != null && u.strCellPhone != string.Empty) && u.bitInactive == false)
                        .OrderBy(u => u.strCustName)
                        .Select(customer => new SMSNumberLookupEntity
                        {
                            Name = customer.strCustName,
                            CellNumber = customer.strCellPhone
                        });
                }
                
                return smsNumberLookupEntity;
            }
            catch (Exception ex) { throw ex; }
        }
        
        public string UpdateSentMessages(IEnumerable<SMSMessagesEntity> smsMessagesEntities)
        {
            try
            {
                // Each entity runs its own procedure call and Save, and no TransactionScope wraps
                // the loop.
                foreach (var smsMessagesEntity in smsMessagesEntities)
                {
                    _dBContext.ProcedureName = "SMSMessageSentUpdate";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ID", smsMessagesEntity.Id);
                    // ServerResponse is cut to its first 50 characters. An 80-character response
                    // stores characters 0 to 49, a 30-character one is stored whole, and null
                    // becomes an empty string.
                    _dBContext.AddParameters("ServerId", (smsMessagesEntity.ServerResponse != null && smsMessagesEntity.ServerResponse.Length > 50) ? smsMessagesEntity.ServerResponse.Substring(0, 50) : (smsMessagesEntity?.ServerResponse ?? string.Empty));
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }

                return "Done";
            }
            catch (Exception ex) { throw ex; }
        }
        public string UpdateSMSReceiveId(long lastReceiveId)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    // Updates the first control row the table returns and assumes at least one row
                    // exists.
                    var control = _dBContext.Repository<tblSMSControl>().Table().FirstOrDefault();
                    control.lngReceiveID = lastReceiveId;
                    _dBContext.Repository<tblSMSControl>().Update(control);
                    _dBContext.Save();
                    scope.Complete();

                    return "Done";
                }
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
