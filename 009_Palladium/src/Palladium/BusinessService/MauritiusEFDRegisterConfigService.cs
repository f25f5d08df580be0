/*
 * Loads and saves the Mauritius EFD register configuration and its tax-code mappings by running
 * named stored procedures on the inherited _dBContext. Every call follows the same order: set
 * ProcedureName, call CreateParameters, add parameters, then execute with GetExecuteSqlCommand and
 * the collected Parameters. Single-value reads return the first result row, or null when there is
 * none. Writes run inside a TransactionScope that is completed only after Save succeeds; they
 * report success by returning "Done", while failures surface as exceptions.
 */
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.PartialEntities;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Common.Helpers;
using System.Transactions;
using static Palladium.Entities.MauritiusCountryTransactionHelperEntity;

namespace Palladium.BusinessService
{
    public class MauritiusEFDRegisterConfigService : BaseService
    {
        #region Constructor
        public MauritiusEFDRegisterConfigService() : base(false) { }
        #endregion
        #region Get EFD config settings
        /// <summary>
        /// Get EFD Register Settings
        /// </summary>
        public EFDRegisterConfigSettingMauritiusEntity GetEFDRegisterMauritiusSettings()
        {
            try
            {
                _dBContext.ProcedureName = "GetEFDRegisterMauritiusSettings";
                _dBContext.CreateParameters();
                // FirstOrDefault yields null when the procedure returns no configuration row, so
                // callers must handle a missing configuration.
                return _dBContext.ExecWithStoreProcedure<EFDRegisterConfigSettingMauritiusEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Get FirstOrDefault  PreviousNotHash
        /// <summary>
        /// Get FirstOrDefault  PreviousNotHash
        /// </summary>
        public string GetPreviousNotHashForMauritius()
        {
            try
            {
                _dBContext.ProcedureName = "GetPreviousNotHashForMauritius";
                _dBContext.CreateParameters();
                // Takes the first string the procedure returns, or null when it returns none.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Get GetMauritiusResponseData
        /// <summary>
        /// Get GetMauritiusResponseData
        /// </summary>
        public string GetMauritiusResponseData(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetMauritiusResponseData";
                _dBContext.CreateParameters();
                // The document number is the only filter; the first matching response string is
                // returned, or null if the procedure returns nothing.
                _dBContext.AddParameters("DocNumber", docNumber);
               return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region AddUpdateEFDRegisterConfigMauritius
        /// <summary>
        /// AddUpdateEFDRegisterConfigMauritius
        /// </summary>
        /// <param name="eFDRegisterConfigMauritiusEntity"></param>
        /// <returns></returns>
        public string AddUpdateEFDRegisterConfigMauritius(EFDRegisterConfigSettingMauritiusEntity eFDRegisterConfigMauritiusEntity)
        {            
            try
            {
                using (var scope = new TransactionScope())
                {                   
                    _dBContext.ProcedureName = "AddUpdateEFDRegisterConfigMauritius";
                    _dBContext.CreateParameters();
                    // Nullable text fields are normalised before sending: IPAddress, AreaCode,
                    // SellerTAN, SellerBRN and BussinessAddress become empty strings when null,
                    // while the remaining fields such as UserName, Token and ResponseKey are
                    // passed exactly as held.
                    _dBContext.AddParameters("IPAddress", eFDRegisterConfigMauritiusEntity.IPAddress ?? string.Empty);
                    // Port is sent as text: a Port of 8080 becomes "8080", and a null Port becomes
                    // an empty string rather than a null parameter.
                    _dBContext.AddParameters("Port", eFDRegisterConfigMauritiusEntity.Port == null ? string.Empty : Convert.ToString(eFDRegisterConfigMauritiusEntity.Port));
                    _dBContext.AddParameters("ConnectionURL", eFDRegisterConfigMauritiusEntity.MauritiusConnectionURL);          
                    _dBContext.AddParameters("UserName", eFDRegisterConfigMauritiusEntity.UserName);
                    // The password is encrypted with the PL_EncryptKeyOwnership key from
                    // SystemVariables before it is sent, so the value written is the EncryptString
                    // output, not the text held on the entity.
                    _dBContext.AddParameters("Password", EncryptionHelper.EncryptString(eFDRegisterConfigMauritiusEntity.Password, SystemVariables.PL_EncryptKeyOwnership));                  
                    _dBContext.AddParameters("EBSMRAID", eFDRegisterConfigMauritiusEntity.EBSMRAID);
                    _dBContext.AddParameters("AreaCode", eFDRegisterConfigMauritiusEntity.AreaCode ?? "");                   
                    _dBContext.AddParameters("SellerTAN", eFDRegisterConfigMauritiusEntity.SellerTAN ?? "");
                    _dBContext.AddParameters("SellerBRN", eFDRegisterConfigMauritiusEntity.SellerBRN ?? "");
                    _dBContext.AddParameters("BussinessAddress", eFDRegisterConfigMauritiusEntity.BussinessAddress ?? "");                                        
                    _dBContext.AddParameters("Token", eFDRegisterConfigMauritiusEntity.Token);
                    _dBContext.AddParameters("ResponseId", eFDRegisterConfigMauritiusEntity.ResponseId);                    
                    _dBContext.AddParameters("TokenExpiryDate", eFDRegisterConfigMauritiusEntity.TokenExpiryDate);
                    _dBContext.AddParameters("ResponseKey", eFDRegisterConfigMauritiusEntity.ResponseKey);
                    _dBContext.AddParameters("ID", eFDRegisterConfigMauritiusEntity.ID);
                    _dBContext.AddParameters("AESRandomEncryptKey", eFDRegisterConfigMauritiusEntity.AESRandomEncryptKey);
                    _dBContext.AddParameters("IsTRNChecked", eFDRegisterConfigMauritiusEntity.IsTRNChecked);
                    _dBContext.AddParameters("IsDRNChecked", eFDRegisterConfigMauritiusEntity.IsDRNChecked);
                    _dBContext.AddParameters("IsPRFChecked", eFDRegisterConfigMauritiusEntity.IsPRFChecked);
                    // This write goes through ExecuteWithStoreProc, while the delete below uses
                    // ExecuteWithStoreProcedure; both receive the same command text and parameter
                    // array.
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());                  
                    _dBContext.Save();
                    // Complete is reached only when execution and Save both succeed; otherwise the
                    // scope is disposed uncompleted and enlisted work rolls back before the
                    // exception is rethrown.
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        public IEnumerable<EFDRegisterConfigSettingMauritiusEntity.ESDTaxCodeMappingEntity> GetAllESDTaxcodeMappingList()
        {
            try
            {
                _dBContext.ProcedureName = "GetAllESDTaxcodeMappingList";
                _dBContext.CreateParameters();
                // ToList runs the procedure here, inside the try block, so a database error is
                // raised by this method rather than later when the caller enumerates.
                return _dBContext.ExecWithStoreProcedure<EFDRegisterConfigSettingMauritiusEntity.ESDTaxCodeMappingEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string DeleteESDTaxCodeMapping(int mappingID)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteESDTaxCodeMapping";
                    _dBContext.CreateParameters();
                    // Removes the single mapping identified by its MappingID, under the same
                    // complete-after-Save transaction rule.
                    _dBContext.AddParameters("MappingID", mappingID);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }              
            }
            catch (Exception)
            {
                throw;
            }            
        }

        /// <summary>
        /// Unlike the other writes, this method has no try/catch, so exceptions leave it directly;
        /// the TransactionScope is still completed only after Save.
        /// </summary>
        public string AddUpdateESDTaxCodeMapping(EFDRegisterConfigSettingMauritiusEntity.ESDTaxCodeMappingEntity entity)
        {
            using (var scope = new TransactionScope())
            {
                _dBContext.ProcedureName = "AddUpdateESDTaxCodeMapping";
                _dBContext.CreateParameters();
                // Both tax codes and the MappingID go to the add-or-update procedure in one call.
                _dBContext.AddParameters("MauritiusTaxCode", entity.MauritiusTaxCode);
                _dBContext.AddParameters("MappedTaxCode ", entity.MappedTaxCode);
                _dBContext.AddParameters("MappingID", entity.MappingID);

                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                scope.Complete();
                return "Done";
            }
        }
    }
}
