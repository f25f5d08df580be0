/*
 * Stores and reads settings for electronic fiscal register devices, per-invoice fiscal records,
 * tax code order-number rules and the mapping of users to devices. Most reads and writes go
 * through stored procedures on the shared context: set the procedure name, reset parameters, add
 * inputs, then execute, with writes wrapped in a TransactionScope that is completed after Save.
 * Tax codes and deletions instead go through Repository on the entity tables. Device IP addresses
 * are encrypted before they are written, and a user's device settings are fetched by user name.
 */
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService
{
    public class ZambiaEFDRegisterConfigService : BaseService
    {
        public ZambiaEFDRegisterConfigService() : base(false)
        {

        }

        /// <summary>
        /// Only the two customer VAT settings are sent to AddUpdateEFDRegisterSettings, with no row
        /// ID.
        /// </summary>
        public string AddUpdateEFDRegisterConfig(EFDRegisterSettingsEntity eFDRegisterSettingsEntity)
        {
            try
            {


                using (TransactionScope tranScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "AddUpdateEFDRegisterSettings";
                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("IsZambiaCustomerVATRequired", eFDRegisterSettingsEntity.IsZambiaCustomerVATRequired);
                    _dBContext.AddParameters("ZambiaCustomerVATLength", eFDRegisterSettingsEntity.ZambiaCustomerVATLength);
                    // Writes here use ExecuteWithStoreProc, while the on-order sync uses
                    // ExecuteWithStoreProcedure; both receive the built command and the parameter
                    // array.
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    // Complete comes after Save, so a failure in either leaves the scope
                    // uncommitted and its work is rolled back on dispose.
                    tranScope.Complete();
                    return ("Done");
                }

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public string AddUpdateESDRegisterConfig(ZambiaEFDRegisterConfigEntity entity)
        {
            try
            {
                using (TransactionScope tranScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "AddUpdateEFDRegisterConfig";
                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("PosSerialNumber", entity.PosSerialNumber);
                    _dBContext.AddParameters("PosVendor", entity.PosVendor);
                    _dBContext.AddParameters("PosSoftVersion", entity.PosSoftVersion);
                    _dBContext.AddParameters("PosModel", entity.PosModel);
                    // The IP address is encrypted with the ownership key from SystemVariables
                    // before it is passed, so the stored value is ciphertext.
                    _dBContext.AddParameters("IPAddress", EncryptionHelper.EncryptString(entity.IPAddress, SystemVariables.PL_EncryptKeyOwnership));
                    _dBContext.AddParameters("Port", entity.Port);
                    // An ID above zero is sent as intID; zero or a negative ID is sent as a
                    // database NULL, so an entity whose ID is still 0 goes as NULL.
                    if (entity.ID > 0)
                    {
                        _dBContext.AddParameters("intID", entity.ID);
                    }
                    else
                    {
                        _dBContext.AddParameters("intID", DBNull.Value);
                    }

                    
                   


                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    tranScope.Complete();
                    return ("Done");

                }


            }

            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Records the fiscal request and response for one invoice; orgInvcNo and orgSdcId feed the
        /// RcptNo and StrsdcId parameters.
        /// </summary>
        public string AddEFDInvoiceDetails(EFDInvoiceEntity efdInvoiceData)
        {
            try
            {


                using (TransactionScope tranScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "AddEFDInvoiceDetails";
                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("InvoiceDoc", efdInvoiceData.InvoiceDoc);
                    _dBContext.AddParameters("TransactionType", efdInvoiceData.TransactionType);
                    // Each optional value is cast to object so ?? can choose between it and
                    // DBNull.Value, which share no other type; a null field therefore reaches the
                    // procedure as a database NULL rather than a null reference.
                    _dBContext.AddParameters("RequestData", efdInvoiceData.RequestData ?? (object)DBNull.Value);
                    _dBContext.AddParameters("ResponseData", efdInvoiceData.ResponseData ?? (object)DBNull.Value);
                    _dBContext.AddParameters("RcptNo", (object)efdInvoiceData.orgInvcNo ?? DBNull.Value);
                    _dBContext.AddParameters("StrsdcId", efdInvoiceData.orgSdcId ?? (object)DBNull.Value);
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    tranScope.Complete();
                    return ("Done");
                }

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public ZambiaEFDRegisterConfigEntity GetEFDRegisterConfig()
        {
            try
            {
                _dBContext.ProcedureName = "GetEFDRegisterConfig";
                _dBContext.CreateParameters();
                // Only the first row is kept, or null when the procedure returns none.
                return _dBContext.ExecWithStoreProcedure<ZambiaEFDRegisterConfigEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public EFDRegisterSettingsEntity GetEFDRegisterSettings()
        {
            try
            {
                _dBContext.ProcedureName = "GetEFDRegisterSettings";
                _dBContext.CreateParameters();
                // Returns the first EFDRegisterSettingsEntity row, the same type
                // AddUpdateEFDRegisterConfig writes from, or null if there is none.
                return _dBContext.ExecWithStoreProcedure<EFDRegisterSettingsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public IEnumerable<ZambiaEFDRegisterConfigEntity> GetAllEFDRegisterConfig()
        {
            try
            {
                _dBContext.ProcedureName = "GetAllEFDRegisterConfig";
                _dBContext.CreateParameters();
                // ToList runs the procedure before returning, so the caller gets a filled list
                // rather than a pending query.
                return _dBContext.ExecWithStoreProcedure<ZambiaEFDRegisterConfigEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public IEnumerable<InvDeviceEntity> GetInvDeviceID()
        {
            try
            {
                _dBContext.ProcedureName = "GetInvDeviceID";
                _dBContext.CreateParameters();
                // The procedure takes no inputs; each device row it returns is listed.
                return _dBContext.ExecWithStoreProcedure<InvDeviceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public IEnumerable<InvItemTaxEntity> GetInvItemTax()
        {
            try
            {
                _dBContext.ProcedureName = "GetInvItemTax";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<InvItemTaxEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public EFDInvoiceEntity GetEFDInvoiceDoc(string invoiceDoc)
        {
            try
            {
                _dBContext.ProcedureName = "GetEFDInvoiceDoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvoiceDoc", invoiceDoc);
                // Looks up the stored fiscal record by invoice document; null means the procedure
                // returned no record for that invoice.
                return _dBContext.ExecWithStoreProcedure<EFDInvoiceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public IEnumerable<TaxCodeEntity> GetAllTaxCode()
        {
            try
            {
                // Every tax code is projected to TaxCodeEntity and ordered by code; the query
                // stays deferred, so it runs when the caller enumerates it.
                return (_dBContext.Repository<tblTaxCode>().Table().Select(taxCode => new TaxCodeEntity
                {
                    TaxCode = taxCode.strTaxCode,
                    Description = taxCode.strDescription,
                    AllowedJournalsCode = taxCode.intAllowedJournals,
                    IsDefVendor = taxCode.bitDefVendors,
                    IsDefCustomer = taxCode.bitDefCustomers,
                    IsDefPayment = taxCode.bitDefCBPayments,
                    IsDefReceipt = taxCode.bitDefCBReceipts,
                    IsRequiresOrderNumber = taxCode.bitRequiresOrderNumber,
                    ReferenceLabel = taxCode.strReferenceLabel,
                    IsValidateCharacters = taxCode.bitValidateCharacters,
                    IsSetLength = taxCode.bitSetLength,
                    MinLength = taxCode.intMinLength,
                    MaxLength = taxCode.intMaxLength,
                    ValidationCharacterType = taxCode.intValidationCharacterType
                })).OrderBy(j => j.TaxCode);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public string UpdateTransactionOrderNumberData(TaxCodeEntity taxCodeEntity)
        {
            try
            {

                // The row is found by code before the TransactionScope opens, so only the update
                // and Save run inside it; if no row has that code, FirstOrDefault gives null and
                // the first assignment throws, which the catch rethrows.
                var taxCodeMaster = _dBContext.Repository<tblTaxCode>().Table().Where(a => a.strTaxCode == taxCodeEntity.TaxCode).FirstOrDefault();
                using (TransactionScope tranScope = new TransactionScope())
                {
                    //TaxCode
                    taxCodeMaster.bitRequiresOrderNumber = taxCodeEntity.IsRequiresOrderNumber;
                    taxCodeMaster.strReferenceLabel = taxCodeEntity.ReferenceLabel;
                    taxCodeMaster.bitValidateCharacters = taxCodeEntity.IsValidateCharacters;
                    taxCodeMaster.intValidationCharacterType = taxCodeEntity.ValidationCharacterType;
                    taxCodeMaster.bitSetLength = taxCodeEntity.IsSetLength;
                    taxCodeMaster.intMaxLength = taxCodeEntity.MaxLength;
                    taxCodeMaster.intMinLength = taxCodeEntity.MinLength;

                    // Only the order-number and validation fields set above change; the
                    // description, allowed journals and default flags keep their stored values.
                    _dBContext.Repository<tblTaxCode>().Update(taxCodeMaster);
                    _dBContext.Save();
                    tranScope.Complete();
                    return ("Done");
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public string DeleteEFDRegisterConfig(int EFDRegisterConfigID)
        {
            try
            {
                using (TransactionScope scopeDelete = new TransactionScope())
                {
                    // SingleOrDefault throws if more than one row has this ID; when none has it,
                    // nothing is deleted but the scope is still completed and "Delete" is
                    // returned.
                    tblEFDRegisterConfig tblEFD = _dBContext.Repository<tblEFDRegisterConfig>().Table().Where(x => x.intID == EFDRegisterConfigID).SingleOrDefault();

                    if (tblEFD != null)
                    {
                        _dBContext.Repository<tblEFDRegisterConfig>().Delete(tblEFD);
                        // Save runs only when a row was found and removed.
                        _dBContext.Save();
                    }

                    scopeDelete.Complete();
                }

                return "Delete";
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public IEnumerable<string> GetUserListForESD()
        {
            try
            {
                _dBContext.ProcedureName = "GetUserListForESD";
    
                _dBContext.CreateParameters();
                // The procedure's rows are read as plain strings and copied into a list.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public IEnumerable<ESDUserMappingEntity> GetAllESDUserMappingList()
        {
            try
            {
                _dBContext.ProcedureName = "GetAllESDUserMappingList";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<ESDUserMappingEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Has no try block, so any failure propagates directly; MappingID is passed as given,
        /// unlike AddUpdateESDRegisterConfig, which turns IDs of zero or less into NULL.
        /// </summary>
        public string AddUpdateESDUserMapping(ESDUserMappingEntity entity)
        {

            using (TransactionScope tranScope = new TransactionScope())
            {
                _dBContext.ProcedureName = "AddUpdateESDUserMapping";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("userName", entity.UserName);
                // The entity's POSSerialNumber feeds the device serial number parameter.
                _dBContext.AddParameters("deviceSerialNumber ", entity.POSSerialNumber);
                _dBContext.AddParameters("mappingID", entity.MappingID);             
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                tranScope.Complete();
                return ("Done");

            }
        }
        public string DeleteESDUserMapping(int mappingID)
        {
            try
            {
                using (TransactionScope scopeDelete = new TransactionScope())
                {
                    // Same pattern as DeleteEFDRegisterConfig: a missing mapping is a no-op that
                    // still returns "Delete", and duplicate IDs make SingleOrDefault throw.
                    tblESDUserMapping tblESD = _dBContext.Repository<tblESDUserMapping>().Table().Where(x => x.intMappingId == mappingID).SingleOrDefault();

                    if (tblESD != null)
                    {
                        _dBContext.Repository<tblESDUserMapping>().Delete(tblESD);
                        _dBContext.Save();
                    }

                    scopeDelete.Complete();
                }

                return "Delete";
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public ZambiaEFDRegisterConfigEntity GetESDSettingsByUser(string userName)
        {
            try
            {
                _dBContext.ProcedureName = "GetESDSettingsByUser";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("username", userName);
                // Returns the first row the procedure gives for this user name, as a register
                // config, or null when there is none.
                return _dBContext.ExecWithStoreProcedure<ZambiaEFDRegisterConfigEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
