/*
 * Reads and writes the Kenya EFD register settings, invoice document data and eTIMS item
 * classification data through stored procedures on the shared _dBContext. Writes run inside a
 * TransactionScope, which is completed only after every procedure call and Save succeed, so a
 * failure part way undoes the earlier calls. Reads return the first row the procedure yields, or
 * null when it yields none. Each method catches and rethrows any exception. The settings password
 * is encrypted before storage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model.DBContext;
using Palladium.Common.Helpers;
using Palladium.Common.Enums;
using System.Transactions;

namespace Palladium.BusinessService
{
    public class KenyaEFDRegisterConfigService:BaseService
    {
        public KenyaEFDRegisterConfigService() : base(false) { }
        /// <summary>
        /// Returns the first settings row, or null when none is stored.
        /// </summary>
        public EFDRegisterConfigKenyaEntity GetEFDRegisterKenyaSettings()
        {
            try
            {
                _dBContext.ProcedureName = "GetEFDRegisterKenyaSettings";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<EFDRegisterConfigKenyaEntity>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Sends every setting, including ID, to one procedure that handles both adding and
        /// updating. Returns "Done" once the scope is completed.
        /// </summary>
        public string AddUpdateEFDRegisterConfigKenya(EFDRegisterConfigKenyaEntity eFDRegisterConfigKenyaSettings)
        {
            try
            {

                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "AddUpdateEFDRegisterConfigKenya";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("IPAddress", eFDRegisterConfigKenyaSettings.IPAddress);
                    _dBContext.AddParameters("Port", eFDRegisterConfigKenyaSettings.Port);
                    // Only the password is encrypted, with SystemVariables.PL_EncryptKeyOwnership
                    // as the key; the other values, KenyaBasicAuthKey included, are sent as given.
                    _dBContext.AddParameters("Password", EncryptionHelper.EncryptString(eFDRegisterConfigKenyaSettings.Password, SystemVariables.PL_EncryptKeyOwnership));
                    _dBContext.AddParameters("SerialNumber", eFDRegisterConfigKenyaSettings.SerialNumber);
                    // Optional text fields fall back to an empty string so that a null value does
                    // not leave the parameter unsupplied; IPAddress, Password and SerialNumber
                    // have no such fallback.
                    _dBContext.AddParameters("CUPin", eFDRegisterConfigKenyaSettings.CUPin ?? "" );

                    _dBContext.AddParameters("ID", eFDRegisterConfigKenyaSettings.ID);
                    _dBContext.AddParameters("KenyaBasicAuthKey", eFDRegisterConfigKenyaSettings.KenyaBasicAuthKey ?? "");
                    _dBContext.AddParameters("KenyaConfigurationType", eFDRegisterConfigKenyaSettings.KenyaConfigurationType);
                    _dBContext.AddParameters("KenyaInvoicePIN", eFDRegisterConfigKenyaSettings.KenyaInvoicePIN ?? "");
                    _dBContext.AddParameters("KenyaConnectionURL", eFDRegisterConfigKenyaSettings.KenyaConnectionURL ?? "");
                    _dBContext.AddParameters("KenyaBranchId", eFDRegisterConfigKenyaSettings.KenyaBranchId ?? "");
                    


                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        
        /// <summary>
        /// Looks up Kenya EFD data for one invoice document and returns the first row, or null when
        /// there is none.
        /// </summary>
        public EFDInvoiceDocKenyaEntity GetEFDInvoiceDocKenya(string invoiceDoc)
        {
            try
            {
                _dBContext.ProcedureName = "GetEFDInvoiceDocKenya";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvoiceDoc", invoiceDoc);
                return _dBContext.ExecWithStoreProcedure<EFDInvoiceDocKenyaEntity>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Replaces the whole item classification list: it deletes all stored rows, then inserts
        /// each item, all inside one scope. If three items are passed and the second insert throws,
        /// the scope is never completed, so the delete and the first insert roll back and the old
        /// list remains. An empty list deletes everything, inserts nothing and still returns
        /// "Done".
        /// </summary>
        public string AddKenyaeTIMSItemCollectionDetails(List<ItemClsList> itemClsList)
        {
            try
            {

                using (TransactionScope ts = new TransactionScope())
                {
                    //Delete Data
                    _dBContext.ProcedureName = "DeleteKenyaeTIMSItemCollectionDetails";
                    _dBContext.CreateParameters();
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    //Add New
                    foreach(var _itemClsList in itemClsList) { 
                        // The procedure name and parameters are set again on each pass, because
                        // every item is a separate call on the shared context.
                        _dBContext.ProcedureName = "AddKenyaeTIMSItemCollectionDetails";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("strItemClsCd", _itemClsList.itemClsCd);
                        _dBContext.AddParameters("strItemClsNm", _itemClsList.itemClsNm);
                        _dBContext.AddParameters("intItemClsLvl", _itemClsList.itemClsLvl);                        

                        _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(),
                                _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
               
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Writes an item code counter and Kenya item code against a part number in one transaction
        /// and returns "Done" once it commits.
        /// </summary>
        public string UpdateInventoryTable(string itemCodeCounter, string itemKenyaCode, string partNumber)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateInventoryTableKenyaCode";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("itemCodeCounter", itemCodeCounter);
                    _dBContext.AddParameters("itemKenyaCode", itemKenyaCode);
                    _dBContext.AddParameters("partNumber", partNumber);                   

                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Returns the first item code the procedure yields for the part number, or null when there
        /// is no match.
        /// </summary>
        public string GetItemCdBasedOnPartNumber(string partnumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetItemCdBasedOnPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("partNumber", partnumber);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Takes no parameters and returns the procedure's single string result, or null when it
        /// yields no row.
        /// </summary>
        public string GetMaxItemCd()
        {
            try
            {
                _dBContext.ProcedureName = "GetMaxItemCd";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Returns the first item classification code found for the part number, or null when none
        /// is found.
        /// </summary>
        public string GetItemCLSCdCodeKenya(string partnumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetItemCLSCdCodeKenya";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("partNumber", partnumber);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

    }
}
